// Test harness: drives the program's real main window, joined as the program joins it, on one
// UI thread, over a tag image file (NFC_TAG) that the reader stand-ins in stubs/ read and write.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LantaTo.Tests
{
    /// <summary>Runs every test body on one long-lived UI thread.</summary>
    static class Ui
    {
        private static Control invoker;

        public static void Run(Action body)
        {
            if (invoker == null)
            {
                var ready = new ManualResetEvent(false);
                var thread = new Thread(() =>
                {
                    invoker = new Control();
                    invoker.CreateControl();
                    ready.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            Exception error = null;
            invoker.Invoke((MethodInvoker)(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    /// <summary>
    /// The test host is not the program's folder, so the sounds the program loads from
    /// Application.StartupPath are looked up in the test output folder, where the build put them.
    /// </summary>
    class OutputFolderSounds : IWebRequestCreate
    {
        public static void Register()
        {
            WebRequest.RegisterPrefix(new Uri(Application.StartupPath + "/").AbsoluteUri, new OutputFolderSounds());
        }

        public WebRequest Create(Uri uri)
        {
            return WebRequest.Create(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(uri.LocalPath))));
        }
    }

    /// <summary>The main window, shown, with a reader connected through ConnectionConfig.</summary>
    sealed class App : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        private static bool soundsRegistered;

        public readonly IxrenoDriverAPPFrom Form;
        public readonly string TagPath = Path.GetTempFileName();
        public readonly List<Form> Dialogs = new List<Form>();

        public App(string readerButton, IDictionary<int, string> blocks)
        {
            if (!soundsRegistered)
            {
                OutputFolderSounds.Register();
                Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alsa-null.conf"));
                soundsRegistered = true;
            }
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText("Ixreno_config.xml", "<Ixreno_config><XML_Address></XML_Address></Ixreno_config>");
            WriteTag(blocks);
            Environment.SetEnvironmentVariable("NFC_TAG", TagPath);
            typeof(ConnectionConfig).GetField("ConnectedReader", Any).SetValue(null, null);
            IxrenoDriverAPPFrom.changeEvent = null;
            Form = new IxrenoDriverAPPFrom();
            Form.Show();
            if (readerButton != null) Connect(readerButton);
        }

        /// <summary>Connects a reader with the button of the connection dialog.</summary>
        public void Connect(string readerButton)
        {
            using (var dialog = new ConnectionConfig())
            {
                Raise(Get<Control>(dialog, readerButton), "OnClick", EventArgs.Empty);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public T Get<T>(string name)
        {
            return Get<T>(Form, name);
        }

        /// <summary>Raises an event of a control through its own On... method.</summary>
        public static void Raise(object component, string method, EventArgs e)
        {
            component.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == 1).Invoke(component, new object[] { e });
        }

        public void Click(string control)
        {
            Raise(Get<object>(control), "OnClick", EventArgs.Empty);
        }

        /// <summary>Types text into a value box and presses Enter.</summary>
        public void Type(string box, string text)
        {
            Get<TextBox>(box).Text = text;
            Raise(Get<TextBox>(box), "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public List<string> Log
        {
            get { return Get<ListView>("listViewLog").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList(); }
        }

        public void WriteTag(IDictionary<int, string> blocks)
        {
            File.WriteAllLines(TagPath, Enumerable.Range(0, 128).Select(n => blocks.ContainsKey(n) ? blocks[n] : "00000000"));
        }

        public void SetBlock(int block, string value)
        {
            string[] lines = File.ReadAllLines(TagPath);
            lines[block] = value;
            File.WriteAllLines(TagPath, lines);
        }

        public string Block(int block)
        {
            return File.ReadAllLines(TagPath)[block];
        }

        /// <summary>True when the two panels are the front pair of the eight.</summary>
        public bool Shows(string left, string right)
        {
            Control.ControlCollection panels = Get<Control>(left).Parent.Controls;
            return panels.GetChildIndex(Get<Control>(left)) < 2 && panels.GetChildIndex(Get<Control>(right)) < 2;
        }

        /// <summary>Runs action; each dialog it opens is handed to answer, which must close it.</summary>
        public void WithDialogs(Action action, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var answered = new List<Form>();
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible && !answered.Contains(f));
                if (dialog == null) return;
                answered.Add(dialog);
                Dialogs.Add(dialog);
                answer(dialog);
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Runs action, closing the message boxes it shows.</summary>
        public void Answering(Action action)
        {
            WithDialogs(action, dialog => dialog.Close());
        }

        /// <summary>Lets the program's messages and timers run until done() or the time is up.</summary>
        public static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            int start = Environment.TickCount;
            while (!done() && Environment.TickCount - start < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>Writes the XML file that XML mode reads, and returns its path.</summary>
        public static string Xml(string driverType, string subType, string element, string value)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<Driver><Driver_type>" + driverType + "</Driver_type><Driver_sub_type>" + subType +
                "</Driver_sub_type><" + element + "_value><" + element + ">" + value + "</" + element + "></" + element + "_value></Driver>");
            return path;
        }

        public void Dispose()
        {
            foreach (string box in new[] { "CB_AOC", "CB_ZTV", "CB_NFC_PWM_Repeat", "DALI_AOC_CB" })
            {
                Get<CheckBox>(box).Checked = false;
            }
            Form.Dispose();
            File.Delete(TagPath);
        }
    }

    /// <summary>Tag images of each driver family (block number -> 8 hex digits, byte 0 first).</summary>
    static class Tags
    {
        /// <summary>The tag image of a family: "NFC-A", "NFC-B" (sub type 1, 250-700 mA, 300 mA) or "DALI-NFC".</summary>
        public static Dictionary<int, string> Of(string family)
        {
            return family == "NFC-A" ? NfcA() : family == "NFC-B" ? NfcB(1, 250, 700, 5099) : Dali();
        }

        // NFC-A "DNCM": type 1 sub type 1, 100-700 mA, 54 V, AOC and 0-10V pages, AOC at byte 64
        // (block 16) = 350 mA, 0-10V at byte 68 (block 17): curve 0, 10 %, enabled.
        public static Dictionary<int, string> NfcA()
        {
            return new Dictionary<int, string> { { 1, "01020301" }, { 2, "01012C0A" }, { 3, "0B0C0D02" }, { 4, "05000000" },
                { 5, "006402BC" }, { 6, "00360000" }, { 7, "03000000" }, { 15, "00400044" }, { 16, "015E0000" },
                { 17, "000A0100" }, { 124, "444E434D" } };
        }

        // NFC-B "DWPN": sub type, versions 01 02 03 04, min and max low byte first, AOC count.
        public static Dictionary<int, string> NfcB(int subType, int min, int max, int count)
        {
            return new Dictionary<int, string> { { 4, "4457504E" }, { 8, subType.ToString("X2") + "000000" },
                { 6, "01020304" }, { 7, Le(min) + Le(max) }, { 0, "FFFF" + Le(count) } };
        }

        // DALI-NFC "DNLD": type 2 sub type 1, 50-700 mA, 48 V, AOC page, AOC at byte 64 = 400 mA.
        public static Dictionary<int, string> Dali()
        {
            return new Dictionary<int, string> { { 1, "01000002" }, { 2, "01012C0A" }, { 3, "0B0C0D02" }, { 4, "05000000" },
                { 5, "003202BC" }, { 6, "00300000" }, { 7, "01000000" }, { 15, "00400000" }, { 16, "01900000" },
                { 124, "444E4C44" } };
        }

        private static string Le(int value)
        {
            return (value & 0xFF).ToString("X2") + (value >> 8).ToString("X2");
        }
    }
}
