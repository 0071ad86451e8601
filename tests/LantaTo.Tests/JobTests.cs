/*
 * Drives the program end to end through its own controls, one test per job: the start-up layout,
 * connecting a reader, scanning a tag, reading and writing values for the three driver families,
 * the repeat timer, slider versus XML mode, the log and the value boxes. Each test runs inside
 * Ui.Run and builds an App from a reader button name (or null) and a tag from Tags, and disposes
 * it when the test ends. Controls are found by their designer names, so renaming a control breaks
 * these tests. Reads are checked through the boxes and the log, whose last line is the latest
 * message. Writes are checked as hex strings of the tag's memory blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace LantaTo.Tests
{
    /// <summary>One test per job of the program, through its own controls.</summary>
    public class JobTests
    {
        /// <summary>
        /// Names of the two connect buttons in the connection dialog, also passed to App as the
        /// reader to use; tests that pass null instead see the reader status as NOK.
        /// </summary>
        public const string FEIG = "FEIG_Connect_BT", ST = "ST_CR95HF_Connect_BT";

        [Fact]
        public void StartShowsMenuEmptyPanelsLogAndStatusBar()
        {
            Ui.Run(() =>
            {
                using (var app = new App(null, Tags.NfcA()))
                {
                    // The menu must hold exactly these four top-level entries, in this order.
                    Assert.Equal(new[] { "Connection config", "Config mode", "Driver type selection", "About" },
                        app.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                    // Before any scan, only the empty pair of panels is on show.
                    Assert.True(app.Shows("Empty_left_panel", "Empty_right_panel"));
                    Assert.Equal(3, app.Get<ListView>("listViewLog").Columns.Count);
                    // The status text keeps its bars and spaces, so the comparison is exact.
                    Assert.Equal(" | Reader status NOK |", app.Get<ToolStripItem>("StatusNFCReader").Text);
                }
            });
        }

        [Theory]
        [InlineData(FEIG, "FEIG")]
        [InlineData(ST, "ST_CR95HF")]
        public void ConnectionConfigConnectsTheChosenReader(string button, string readerState)
        {
            Ui.Run(() =>
            {
                using (var app = new App(null, Tags.NfcA()))
                {
                    // No reader is connected before the dialog is used, so state left over from
                    // another test would fail here.
                    Assert.Null(ConnectionConfig.ReaderState());
                    string status = null;
                    // The dialog's handling runs in the callback while it is open, and the status
                    // label is read before Close.
                    app.WithDialogs(() => app.Click("connectionConfigToolStripMenuItem"), dialog =>
                    {
                        App.Raise(App.Get<Button>(dialog, button), "OnClick", EventArgs.Empty);
                        status = App.Get<Label>(dialog, "ConnectionStatus_label").Text;
                        dialog.Close();
                    });
                    Assert.EndsWith("reader connected", status);
                    // ReaderState names the reader without the _Connect_BT part of its button
                    // name.
                    Assert.Equal(readerState, ConnectionConfig.ReaderState());
                }
            });
        }

        [Theory]
        [InlineData(FEIG, "NFC-A", "MCU_NFC")]
        [InlineData(ST, "NFC-B", "NFC_PWM")]
        [InlineData(FEIG, "DALI-NFC", "DALI_NFC")]
        public void ScanShowsThePanelOfTheFamilyInTheTagHeader(string reader, string family, string panel)
        {
            // The tag is built before Ui.Run. Only its family decides the panel: NFC-A gives
            // MCU_NFC, NFC-B gives NFC_PWM and DALI-NFC gives DALI_NFC.
            var tag = Tags.Of(family);
            Ui.Run(() =>
            {
                using (var app = new App(reader, tag))
                {
                    app.Click("Empty_scan_BT");
                    // The scanned family is kept in the static InterfaceSelectionDT, so it
                    // outlives this form instance.
                    Assert.Equal(family, IxrenoDriverAPPFrom.InterfaceSelectionDT);
                    Assert.True(app.Shows(panel + "_left_panel", panel + "_right_panel"));
                    Assert.Equal(" | Reader status OK |", app.Get<ToolStripItem>("StatusNFCReader").Text);
                    Assert.Equal("Tag found | ", app.Get<ToolStripItem>("StatusTAG").Text);
                }
            });
        }

        [Fact]
        public void NfcAReadsAndWritesTheOutputCurrent()
        {
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, Tags.NfcA()))
                {
                    app.Click("MCU_NFC_Scan_BT");
                    // One scan fills all ten identity boxes, and versions are shown with " . "
                    // between their parts, as in 1 . 2 . 3.
                    Assert.Equal(new[] { "XZ-SZ50N", "NFC-A", "1", "1 . 2 . 3", "300", "2 . 5", "13 . 12 . 11 . 10", "100", "700", "54" },
                        new[] { "DriverNameTB", "DeviceType", "Devicefamilytype", "Controlgearfirmwareversion", "Firmwarerevision",
                            "Hardwarerevision", "ProductNC", "MinNormCurrent", "MaxNormCurrent", "MaxLedVolt" }.Select(app.Text));
                    // An NFC-A scan leaves two tab pages in tabControl1.
                    Assert.Equal(2, app.Get<TabControl>("tabControl1").TabPages.Count);

                    app.Click("ReadAOC");
                    // A read sets both the box and the trackbar to the tag's value, 350.
                    Assert.Equal("350", app.Text("AOC_value"));
                    Assert.Equal(350, app.Get<TrackBar>("AOCtrackBar").Value);
                    Assert.Equal("Read AOC success!", app.Log.Last());

                    app.Type("AOC_value", "500");
                    app.Click("WriteAOC");
                    // Block 16 holds the current as two big-endian bytes followed by two zero
                    // bytes: 500 is 0x01F4, giving 01F40000.
                    Assert.Equal("01F40000", app.Block(16));
                    Assert.Equal("Write AOC success !", app.Log.Last());

                    // In XML mode the write takes its value from the XML text, not from AOC_value,
                    // which still holds 500.
                    app.Click("TSM_XML");
                    app.Get<TextBox>("TB_NFCA_AOC_XML").Text = App.Xml("NFC-A", "1", "AOC", "420");
                    app.Click("WriteAOC");
                    // 420 is 0x01A4, so this block shows that the XML value was the one written.
                    Assert.Equal("01A40000", app.Block(16));
                }
            });
        }

        [Fact]
        public void NfcAReadsAndWritesTheDimmingSettings()
        {
            Ui.Run(() =>
            {
                using (var app = new App(ST, Tags.NfcA()))
                {
                    // Here the ST reader and the empty panel's scan button are used to reach the
                    // NFC-A panel.
                    app.Click("Empty_scan_BT");
                    app.Click("ReadZTV");
                    // The tag starts on curve 0 with a 0-10V value of 10 and checkBox1 ticked.
                    Assert.Equal("0", app.Text("SelectedCurve"));
                    Assert.Equal("10", app.Text("ZTV_Value"));
                    Assert.Equal(10, app.Get<TrackBar>("ZTVtrackBar").Value);
                    Assert.True(app.Get<CheckBox>("checkBox1").Checked);
                    // Success messages say 0-10V, while the failure messages below say ZTV, so
                    // both spellings are pinned.
                    Assert.Equal("Read 0-10V success!", app.Log.Last());

                    app.Get<ComboBox>("SelectedCurve").Text = "1";
                    app.Type("ZTV_Value", "55");
                    app.Get<CheckBox>("checkBox1").Checked = false;
                    app.Click("WriteZTV");
                    // Block 17 after writing curve 1, value 55 and checkBox1 cleared: the first
                    // byte is 01 and the second byte is 55 as 0x37.
                    Assert.Equal("01370000", app.Block(17));
                    Assert.Equal("Write 0-10V success!", app.Log.Last());

                    app.Click("TSM_XML");
                    app.Get<TextBox>("TB_NFCA_ZTV_XML").Text = App.Xml("NFC-A", "1", "ZTV", "80");
                    app.Click("WriteZTV");
                    // In XML mode, 80 shows up as 0x50 in the second byte, and the first byte
                    // stays 01.
                    Assert.Equal("01500000", app.Block(17));

                    File.Delete(app.TagPath);                                           // the tag leaves the reader
                    // With the tag file gone, the read must log a failure line.
                    app.Click("ReadZTV");
                    Assert.Equal("Read ZTV failed !", app.Log.Last());
                    // Switching back to slider mode makes the failing write go through the slider
                    // path, too.
                    app.Click("TSM_Slider");
                    app.Click("WriteZTV");
                    Assert.Equal("Write ZTV failed !", app.Log.Last());
                }
            });
        }

        [Fact]
        public void NfcBScansReadsAndWritesTheCalibratedOutputCurrent()
        {
            Ui.Run(() =>
            {
                // The scan must show subtype 1 and the 250 to 700 mA range given to Tags.NfcB.
                using (var app = new App(ST, Tags.NfcB(1, 250, 700, 5099)))
                {
                    app.Click("NFC_PWM_scan_button");
                    // The unit label reads mA, and the versions again use " . " between their
                    // parts.
                    Assert.Equal(new[] { "ID LCCB 100/230/250-700 NFC FV1", "NFC-B", "1", "4 . 3", "2 . 1", "250", "700", "mA" },
                        new[] { "NFC_PWM_DriverName_TB", "NFC_PWM_DeviceType_TB", "NFC_PWM_DriverSubtype_TB", "EEPROM_Version_TB",
                            "HWVersion_TB", "NFC_PWM_MinCurrent_TB", "NFC_PWM_MaxCurrent_TB", "NFC_PWM_AOC_unit_label" }.Select(app.Text));

                    app.Click("NFC_PWM_ReadAOC_BT");
                    // The tag's current reads back as 300.
                    Assert.Equal("300", app.Text("NFC_PWM_AOC"));
                    Assert.Equal("Read AOC success!", app.Log.Last());

                    app.Type("NFC_PWM_AOC", "500");
                    app.Click("NFC_PWM_WriteAOC_BT");
                    // One AOC write changes two blocks, 0 and 11. The stored words are calibrated
                    // values rather than 500 itself, so they are pinned as exact hex.
                    Assert.Equal("FFFFB721", app.Block(0));
                    Assert.Equal("FFFFF834", app.Block(11));
                    // One write logs two successes, current first and frequency last, so Contains
                    // checks the first and Last checks the second.
                    Assert.Contains("Write AOC success !", app.Log);
                    Assert.Equal("Write frequency success !", app.Log.Last());

                    app.Click("TSM_XML");
                    app.Get<TextBox>("TB_NFC_PWM_XML").Text = App.Xml("NFC-B", "1", "AOC", "400");
                    app.Click("NFC_PWM_WriteAOC_BT");
                    // Writing 400 from the XML gives a different pinned word in block 0.
                    Assert.Equal("FFFFD11A", app.Block(0));

                    File.Delete(app.TagPath);                                           // the tag leaves the reader
                    app.Click("NFC_PWM_WriteAOC_BT");
                    // Without the tag, the write's last log line is the failure.
                    Assert.Equal("Write AOC failed !", app.Log.Last());
                }
            });
        }

        [Fact]
        public void DaliNfcScansReadsAndWritesTheOutputCurrent()
        {
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, Tags.Dali()))
                {
                    app.Click("DALI_NFC_Scan_BT");
                    // The last DALI box, DALI_NFC_MIN_VOT_TB, shows 48.
                    Assert.Equal(new[] { "ID LCCB 100/230/200-700 DALI NFC FV1", "DALI-NFC", "1", "300", "2 . 5", "50", "700", "48" },
                        new[] { "DALI_NFC_driver_name_TB", "DALI_NFC_driver_type_TB", "DALI_NFC_driver_subtype_TB", "DALI_NFC_Firmware_revision_TB",
                            "DALI_NFC_HW_version_TB", "DALI_NFC_MIN_AOC_TB", "DALI_NFC_MAX_AOC_TB", "DALI_NFC_MIN_VOT_TB" }.Select(app.Text));

                    app.Click("DALI_Read_AOC_BT");
                    Assert.Equal("400", app.Text("DALI_AOC_value"));
                    Assert.Equal("Read AOC success!", app.Log.Last());

                    // Setting Value raises no Scroll event on its own, so OnScroll is raised by
                    // hand to carry 600 into the value the write uses.
                    app.Get<TrackBar>("DALI_AOC_Tracker").Value = 600;
                    App.Raise(app.Get<TrackBar>("DALI_AOC_Tracker"), "OnScroll", EventArgs.Empty);
                    app.Click("DALI_Write_AOC_BT");
                    // 600 is 0x0258, stored in block 16 in the same layout as the NFC-A current.
                    Assert.Equal("02580000", app.Block(16));
                    Assert.Equal("Write AOC success !", app.Log.Last());

                    app.Click("TSM_XML");
                    app.Get<TextBox>("TB_DALI_XML").Text = App.Xml("DALI-NFC", "1", "AOC", "650");
                    app.Click("DALI_Write_AOC_BT");
                    // The 650 from the XML is 0x028A.
                    Assert.Equal("028A0000", app.Block(16));
                }
            });
        }

        [Theory]
        [InlineData("NFC-A", "MCU_NFC_Scan_BT", "CB_AOC", "ReadAOC")]
        [InlineData("NFC-B", "NFC_PWM_scan_button", "CB_NFC_PWM_Repeat", "NFC_PWM_ReadAOC_BT")]
        [InlineData("DALI-NFC", "DALI_NFC_Scan_BT", "DALI_AOC_CB", "DALI_Read_AOC_BT")]
        public void RepeatBoxRepeatsTheReadEveryTwoAndAHalfSeconds(string family, string scan, string repeat, string read)
        {
            // Each row names the family, its scan button, its repeat check box and its read
            // button.
            var tag = Tags.Of(family);
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, tag))
                {
                    app.Click(scan);
                    app.Get<CheckBox>(repeat).Checked = true;
                    app.Click(read);
                    // With repeat on, the click logs no read at once, because the reads come from
                    // the timer.
                    Assert.DoesNotContain("Read AOC success!", app.Log);
                    // Two reads at 2.5 seconds each take about 5 seconds, so 10 seconds leaves
                    // slack. PumpUntil's result tells whether the condition came true in time.
                    Assert.True(App.PumpUntil(() => app.Log.Count(l => l == "Read AOC success!") == 2, 10000));
                    app.Get<CheckBox>(repeat).Checked = false;
                    // 3 seconds is longer than one period, so a timer still running after
                    // unticking would log a third success.
                    Assert.False(App.PumpUntil(() => app.Log.Count(l => l == "Read AOC success!") == 3, 3000));
                }
            });
        }

        [Fact]
        public void ConfigModeSwitchesSliderAndXmlAndTheXmlBoxRemembersItsFolder()
        {
            // A fresh folder under the temp path makes the remembered folder unique to this run.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string file = Path.Combine(Directory.CreateDirectory(folder).FullName, "dali.xml");
            File.WriteAllText(file, "<Driver/>");
            Ui.Run(() =>
            {
                using (var app = new App(null, Tags.Dali()))
                {
                    // XML mode unticks TSM_Slider and swaps the NFC-B trackbar for its XML box.
                    app.Click("TSM_XML");
                    Assert.False(app.Get<ToolStripMenuItem>("TSM_Slider").Checked);
                    Assert.False(app.Get<TrackBar>("NFC_PWM_AOC_trackBar").Visible);
                    Assert.True(app.Get<TextBox>("TB_NFC_PWM_XML").Visible);
                    // In XML mode, label30 reads Read result.
                    Assert.Equal("Read result", app.Text("label30"));

                    string startFolder = null;
                    // The first pass chooses the file. The second pass records the folder the
                    // dialog then starts in, which must be the one just used.
                    for (int click = 0; click < 2; click++)
                    {
                        app.WithDialogs(() => app.Click("TB_DALI_XML"), dialog =>
                        {
                            // The folder box shows only the folder's last name, hence the
                            // Path.GetFileName comparison below.
                            startFolder = dialog.Controls.OfType<ComboBox>().First(c => c.GetType().Name == "DirComboBox").Text;
                            // The file name box is the combo box that allows typing.
                            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        });
                    }
                    Assert.Equal(file, app.Text("TB_DALI_XML"));
                    Assert.Equal(Path.GetFileName(folder), startFolder);
                    var config = new XmlDocument();
                    // The remembered folder is saved in Ixreno_config.xml in the working folder,
                    // under XML_Address, with a forward slash appended.
                    config.Load("Ixreno_config.xml");
                    Assert.Equal(folder + "/", config.DocumentElement.SelectSingleNode("XML_Address").InnerText);

                    // Back in slider mode, both controls swap visibility again.
                    app.Click("TSM_Slider");
                    Assert.True(app.Get<TrackBar>("NFC_PWM_AOC_trackBar").Visible);
                    Assert.False(app.Get<TextBox>("TB_NFC_PWM_XML").Visible);
                }
            });
        }

        [Fact]
        public void LogColoursEntriesAndClearsFromItsMenu()
        {
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, Tags.NfcA()))
                {
                    // One good read and then one failed read leave one log entry of each kind.
                    app.Click("Empty_scan_BT");
                    app.Click("ReadAOC");
                    File.Delete(app.TagPath);
                    app.Click("ReadAOC");
                    var items = app.Get<ListView>("listViewLog").Items.Cast<ListViewItem>().ToList();
                    // Column 1 holds the message and column 2 holds the outcome word.
                    ListViewItem pass = items.Single(i => i.SubItems[1].Text == "Read AOC success!");
                    ListViewItem fail = items.Last();
                    Assert.Equal(new[] { "Read AOC failed !", "Failed" }, new[] { fail.SubItems[1].Text, fail.SubItems[2].Text });
                    // Failed entries are red and successful ones are green; the green is compared
                    // by colour name.
                    Assert.Equal(Color.Red, fail.ForeColor);
                    Assert.Equal(new[] { "Success", Color.Green.Name }, new[] { pass.SubItems[2].Text, pass.ForeColor.Name });

                    // A right mouse press on the list opens the ListviewClearCMS menu.
                    App.Raise(app.Get<ListView>("listViewLog"), "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
                    Assert.True(app.Get<ContextMenuStrip>("ListviewClearCMS").Visible);
                    // The ClearLogItem entry empties the whole log.
                    app.Get<ToolStripMenuItem>("ClearLogItem").PerformClick();
                    Assert.Empty(app.Log);
                }
            });
        }

        [Fact]
        public void DriverTypeSelectionShowsTheChosenPanel()
        {
            Ui.Run(() =>
            {
                using (var app = new App(null, Tags.NfcA()))
                {
                    // The NFC-B button in the selection dialog is clicked while the dialog is
                    // open.
                    app.WithDialogs(() => app.Click("driverTypeSelectionToolStripMenuItem"),
                        dialog => App.Raise(App.Get<Button>(dialog, "NFC_PWM_Selection_BT"), "OnClick", EventArgs.Empty));
                    // Exactly one dialog was shown, and it is a MainInterfaceSelection.
                    Assert.IsType<MainInterfaceSelection>(app.Dialogs.Single());
                    // Choosing NFC-B shows the NFC_PWM pair of panels without any scan.
                    Assert.True(app.Shows("NFC_PWM_left_panel", "NFC_PWM_right_panel"));
                }
            });
        }

        [Fact]
        public void AboutShowsNameAndVersionAndCloses()
        {
            Ui.Run(() =>
            {
                using (var app = new App(null, Tags.NfcA()))
                {
                    string text = null;
                    app.WithDialogs(() => app.Click("aboutToolStripMenuItem"), dialog =>
                    {
                        text = App.Get<Label>(dialog, "Version_label").Text;
                        App.Get<Button>(dialog, "OK_BT").PerformClick();
                    });
                    Assert.Equal("LantaTo 1.0.0.0", text);
                    // OK hides the About dialog, so the only dialog shown is no longer visible.
                    Assert.False(app.Dialogs.Single().Visible);
                }
            });
        }

        [Fact]
        public void ValueBoxesTakeDigitsOnlyAndClampToTheirLimits()
        {
            Ui.Run(() =>
            {
                using (var app = new App(null, Tags.NfcA()))
                {
                    var letter = new KeyPressEventArgs('a');
                    App.Raise(app.Get<TextBox>("AOC_value"), "OnKeyPress", letter);
                    // The letter key press is marked Handled, so it never reaches the box.
                    Assert.True(letter.Handled);

                    // Values past the limit are clamped as they are typed: AOC_value and
                    // DALI_AOC_value to 1000, ZTV_Value to 100, and 0 in NFC_PWM_AOC rises to its
                    // floor of 1.
                    app.Type("AOC_value", "1500");
                    app.Type("ZTV_Value", "150");
                    app.Type("NFC_PWM_AOC", "0");
                    app.Type("DALI_AOC_value", "2000");
                    Assert.Equal(new[] { "1000", "100", "1", "1000" }, new[] { "AOC_value", "ZTV_Value", "NFC_PWM_AOC", "DALI_AOC_value" }.Select(app.Text));
                    // The AOC trackbar follows the clamped value, 1000.
                    Assert.Equal(1000, app.Get<TrackBar>("AOCtrackBar").Value);

                    // Leaving a box clamps it, too: a ZTV of 0 becomes 1, a DALI value of 5000
                    // becomes 1000, and a percentage of 250 sets NFC_PWM_AOC to 100.
                    app.Get<TextBox>("ZTV_Value").Text = "0";
                    App.Raise(app.Get<TextBox>("ZTV_Value"), "OnLeave", EventArgs.Empty);
                    app.Get<TextBox>("NFC_PWM_Percentage").Text = "250";
                    App.Raise(app.Get<TextBox>("NFC_PWM_Percentage"), "OnLeave", EventArgs.Empty);
                    app.Get<TextBox>("DALI_AOC_value").Text = "5000";
                    App.Raise(app.Get<TextBox>("DALI_AOC_value"), "OnLeave", EventArgs.Empty);
                    Assert.Equal(new[] { "1", "100", "1000" }, new[] { "ZTV_Value", "NFC_PWM_AOC", "DALI_AOC_value" }.Select(app.Text));

                    // An emptied box takes its lower limit, on Enter and on leaving.
                    foreach (string box in new[] { "AOC_value", "ZTV_Value", "DALI_AOC_value", "NFC_PWM_Percentage", "NFC_PWM_AOC" })
                    {
                        app.Type(box, "");
                    }
                    // The lower limits are 0 for AOC_value and DALI_AOC_value, and 1 for ZTV_Value
                    // and NFC_PWM_AOC. NFC_PWM_Percentage is emptied too but not checked here.
                    Assert.Equal(new[] { "0", "1", "0", "1" }, new[] { "AOC_value", "ZTV_Value", "DALI_AOC_value", "NFC_PWM_AOC" }.Select(app.Text));
                    // Emptying the percentage and then the current, and leaving each box, still
                    // ends with NFC_PWM_AOC at 1.
                    foreach (string box in new[] { "NFC_PWM_Percentage", "NFC_PWM_AOC" })
                    {
                        app.Get<TextBox>(box).Text = "";
                        App.Raise(app.Get<TextBox>(box), "OnLeave", EventArgs.Empty);
                    }
                    Assert.Equal("1", app.Text("NFC_PWM_AOC"));
                }
            });
        }
    }
}
