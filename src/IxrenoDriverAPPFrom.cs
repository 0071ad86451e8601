/*
 * Windows Forms front end that reads and writes LED driver settings through an NFC reader, with
 * separate panels and repeat timers for the NFC-A (MCU), NFC-B (PWM) and DALI tag kinds. A scan
 * first checks that a reader is connected and that a tag is present, using GetTagInfo on a FEIG
 * reader or the protocol setup on an ST_CR95HF reader. ReadDeviceInfo then fills the identity
 * boxes and sets the AOC slider bounds and min/max labels, which later clamps and XML range checks
 * parse. A write click takes its target from an XML file or from the slider box, checks the XML
 * driver type and sub type against tag block 2, and stores the value in a shared string field. It
 * then either writes once or starts a 2.5 s repeating timer. Read clicks clear the matching flag
 * and follow the same once-or-timer choice.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using OBID;

namespace LantaTo
{
    public partial class IxrenoDriverAPPFrom : Form
    {
        /// <summary>
        /// Three auto-reset timers, one per driver panel; the NFC-A AOC and ZTV buttons share this
        /// first one, so after Start it keeps firing every 2500 ms until Stop is called.
        /// </summary>
        private System.Timers.Timer RepeatDataUpdateTimer = new System.Timers.Timer(2500);
        private System.Timers.Timer DALI_RepeatDataUpdateTimer = new System.Timers.Timer(2500);
        private System.Timers.Timer NFC_PWM_RepeatDataUpdateTimer = new System.Timers.Timer(2500);
        private bool NFCPWMAOCRepeatReadWrite = false;
        private bool NFC_PWM_Scanned = false;               // set by a complete NFC-B scan
        private bool NFC_PWM_Percentage_Enable = false;     // NFC-B tag without mA limits
        private string ReadsubTypeString;                   // NFC-B sub type from block 8
        private static string _InterfaceSelectionDT;
        public static ChangeDelegate changeEvent;

        DriversDictionary DriverClass = new DriversDictionary();
        /// <summary>
        /// Target values kept as text until the write runs, either at once or from a timer tick;
        /// WriteAOC_Click and WriteZTV_Click set the MCU_NFC strings from the XML file or from the
        /// slider box.
        /// </summary>
        string NFC_PWM_XML_AOC = "";
        string MCU_NFC_XML_AOC = "";
        string MCU_NFC_XML_ZTV = "";
        string DALI_NFC_XML_AOC = "";

        private bool GetDriverState;                        // a driver family header was found on the tag
        /// <summary>
        /// A read click sets its flag to false and a write click sets it to true, before the shared
        /// timer starts or the single update call runs.
        /// </summary>
        private bool AOCRepeatReadWrite = false;            // Timer update
        private bool ZTVRepeatReadWrite = false;            // Timer update
        private bool DALI_AOCRepeatReadWrite = false;        // Timer update

        /// <summary>
        /// Bound in the constructor to the matching Update* methods, so the timer handlers have
        /// delegates ready for each read or write.
        /// </summary>
        private MyDelegateUI RepeatAOCReadUI;                 // Timer update UI
        private MyDelegateUI RepeatAOCWriteUI;                // Timer update UI
        private MyDelegateUI RepeatZTVReadUI;                // Timer update UI
        private MyDelegateUI RepeatZTVWriteUI;                // Timer update UI
        private MyDelegateUI DALI_RepeatAOCReadUI;           // DALI Timer update UI
        private MyDelegateUI DALI_RepeatAOCWriteUI;          // DALI Timer update UI
        private MyDelegateUI NFC_PWM_RepeatAOCReadUI;           // NFC PWM Timer update UI
        private MyDelegateUI NFC_PWM_RepeatAOCWriteUI;          // NFC PWM Timer update UI

        private ConnectionConfig ReaderConfig;
        /// <summary>
        /// A field initializer, so it reads ConnectionConfig.Reader once, when the form is built;
        /// if that property later returns a different object, this field keeps the old reference.
        /// </summary>
        private FedmIscReader reader = ConnectionConfig.Reader;     // the one FEIG reader that ConnectionConfig connects

        /// <summary>
        /// stDCDevice and stAOCNorm are filled by ReadDeviceInfo from tag blocks 1 to 6 and stay as
        /// they are if a later scan fails part way.
        /// </summary>
        private TS_DC_PRODUCT_IDENTIFICATION stDCDevice = new TS_DC_PRODUCT_IDENTIFICATION();
        private TS_DC_PRODUCT_PROPERTIES stAOCNorm = new TS_DC_PRODUCT_PROPERTIES();
        private TS_DC_CAPABILITIES_OPTIONS stCapabilityOption = new TS_DC_CAPABILITIES_OPTIONS();
        private TS_DC_ADDRESS_TABLE stAddressTable = new TS_DC_ADDRESS_TABLE();

        /// <summary>
        /// The setter invokes the static changeEvent on every assignment, even when the new value
        /// equals the old one, so a handler must be attached before the first set.
        /// </summary>
        static public string InterfaceSelectionDT          // driver type selection
        {
            get { return _InterfaceSelectionDT; }
            set
            {
                _InterfaceSelectionDT = value;
                changeEvent();
            }
        }

        private TS_DC_AOC stAOCCurrent = new TS_DC_AOC();
        private TS_DC_ZTV stZTV = new TS_DC_ZTV();

        uint NFC_ADDR_DC_AOC = 84;
        uint NFC_ADDR_DC_ZTV = 88;
        ushort NFC_ADDR_DC_LAMPCONTROL = 92;

        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;
        private TextBox DeviceType;
        private TabPage tabPage2;
        private TextBox MinNormCurrent;
        private TabPage tabPage3;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private Button MCU_NFC_Scan_BT;
        private Label label3;
        private TextBox Firmwarerevision;
        private TextBox ProductNC;
        private TextBox Hardwarerevision;
        private TextBox Controlgearfirmwareversion;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private TextBox Devicefamilytype;
        private Label label6;
        private Label label13;
        private Label label12;
        private Label label11;
        private TextBox MaxLedVolt;
        private TextBox MaxNormCurrent;
        private TextBox AOC_value;
        private Label label15;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label16;
        private Button WriteAOC;
        private Button ReadAOC;
        private Label label21;
        private ComboBox SelectedCurve;
        private Label label23;
        private TextBox ZTV_Value;
        private Label label22;
        private Button WriteZTV;
        private Button ReadZTV;
        private ListView listViewLog;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader1;
        private Label AOC_Max_label;
        private Label AOC_Min_label;
        private Label label27;
        private Label label14;
        private CheckBox checkBox1;
        private Label label20;
        private TrackBar AOCtrackBar;
        private TrackBar ZTVtrackBar;
        private SplitContainer splitContainer1;
        private Label label24;
        private TextBox DriverNameTB;
        private CheckBox CB_AOC;
        private CheckBox CB_ZTV;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem connectionConfigToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private TextBox PruType;
        private TextBox PruName;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusNFCReader;
        private Panel MCU_NFC_right_panel;
        private Panel MCU_NFC_left_panel;
        private Panel NFC_PWM_right_panel;
        private Panel NFC_PWM_left_panel;
        private TrackBar NFC_PWM_AOC_trackBar;
        private Button NFC_PWM_WriteAOC_BT;
        private Button NFC_PWM_ReadAOC_BT;
        private TextBox NFC_PWM_AOC;
        private Label NFC_PWM_Max_label;
        private Label NFC_PWM_Min_label;
        private Label label29;
        private TextBox HWVersion_TB;
        private TextBox EEPROM_Version_TB;
        private TextBox NFC_PWM_DriverName_TB;
        private Label label1;
        private Label label5;
        private Label label2;
        private Button NFC_PWM_scan_button;
        private Label label4;
        private TextBox NFC_PWM_Percentage;
        private Panel Empty_left_panel;
        private Button Empty_scan_BT;
        private Panel Empty_right_panel;
        private ToolStripStatusLabel StatusTAG;
        private ToolStripStatusLabel StatusEmpty;
        private ContextMenuStrip ListviewClearCMS;
        private ToolStripMenuItem ClearLogItem;
        private Label NFC_PWM_Percentage_label;
        private Label NFC_PWM_AOC_unit_label;
        private Label NFC_PWM_Max_unit_label;
        private Label NFC_PWM_Min_unit_label;
        private Panel DALI_NFC_left_panel;
        private Label label32;
        private Label label33;
        private Button DALI_NFC_Scan_BT;
        private Label label34;
        private Label label35;
        private Label label36;
        private TextBox DALI_NFC_Firmware_revision_TB;
        private Label label37;
        private Label label38;
        private Label label39;
        private TextBox DALI_NFC_PSN_TB;
        private TextBox DALI_NFC_MIN_AOC_TB;
        private TextBox DALI_NFC_driver_name_TB;
        private Label label40;
        private TextBox DALI_NFC_driver_type_TB;
        private Label label41;
        private Label label42;
        private TextBox DALI_NFC_driver_subtype_TB;
        private Label label43;
        private TextBox DALI_NFC_Firmware_version_TB;
        private TextBox DALI_NFC_HW_version_TB;
        private Label label44;
        private TextBox DALI_NFC_MIN_VOT_TB;
        private TextBox DALI_NFC_MAX_AOC_TB;
        private Panel DALI_NFC_right_panel;
        private TabControl tabControl2;
        private TabPage tabPage4;
        private CheckBox DALI_AOC_CB;
        private TrackBar DALI_AOC_Tracker;
        private Button DALI_Write_AOC_BT;
        private Button DALI_Read_AOC_BT;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label DALI_AOC_Max_label;
        private Label DALI_AOC_Min_label;
        private Label label54;
        private TextBox DALI_AOC_value;
        private Label label28;
        private Label label45;
        private Label label47;
        private Label label46;
        private TextBox NFC_PWM_MaxCurrent_TB;
        private TextBox NFC_PWM_MinCurrent_TB;
        private TextBox NFC_PWM_DeviceType_TB;
        private TextBox NFC_PWM_DriverSubtype_TB;
        private ToolStripMenuItem MenuConfigMode;
        private ToolStripMenuItem TSM_Slider;
        private ToolStripMenuItem TSM_XML;
        private TextBox TB_NFC_PWM_XML;
        private Label label76;
        private OpenFileDialog openFileDialog1;
        private Label label30;
        private CheckBox CB_NFC_PWM_Repeat;
        private TextBox TB_NFCA_AOC_XML;
        private Label label31;
        private TextBox TB_NFCA_ZTV_XML;
        private Label label48;
        private Label label55;
        private Label label57;
        private Label label56;
        private Label label58;
        private TextBox TB_DALI_XML;
        private Label label77;
        private Label label59;

        #region initialize form
        /// <summary>
        /// Builds the designer controls first, then wires each timer's Elapsed handler and UI
        /// delegates; nothing starts a timer here, so no handler runs until a read or write click
        /// starts one.
        /// </summary>
        public IxrenoDriverAPPFrom()
        {
            InitializeComponent();

            RepeatAOCReadUI         = new MyDelegateUI(UpdateReadAOC);
            RepeatAOCWriteUI        = new MyDelegateUI(UpdateWriteAOC);
            RepeatZTVReadUI         = new MyDelegateUI(UpdateReadZTV);
            RepeatZTVWriteUI        = new MyDelegateUI(UpdateWriteZTV);
            // Repeats the 2500 passed to the timer constructor; both places must change together
            // to alter the period.
            RepeatDataUpdateTimer.Interval = 2500; // millisecond
            RepeatDataUpdateTimer.Elapsed += new System.Timers.ElapsedEventHandler(RepeatDataUpdate);
            // With AutoReset true, Elapsed fires again after every interval rather than once.
            RepeatDataUpdateTimer.AutoReset = true;

            DALI_RepeatAOCReadUI = new MyDelegateUI(DALI_UpdateReadAOC);
            DALI_RepeatAOCWriteUI = new MyDelegateUI(DALI_UpdateWriteAOC);
            DALI_RepeatDataUpdateTimer.Interval = 2500; // millisecond
            DALI_RepeatDataUpdateTimer.Elapsed += new System.Timers.ElapsedEventHandler(DALIRepeatDataUpdate);
            DALI_RepeatDataUpdateTimer.AutoReset = true;

            NFC_PWM_RepeatAOCReadUI = new MyDelegateUI(NFC_PWM_UpdateReadAOC);
            NFC_PWM_RepeatAOCWriteUI = new MyDelegateUI(NFC_PWM_UpdateWriteAOC);
            NFC_PWM_RepeatDataUpdateTimer.Interval = 2500; // millisecond
            NFC_PWM_RepeatDataUpdateTimer.Elapsed += new System.Timers.ElapsedEventHandler(NFCPWMRepeatDataUpdate);
            NFC_PWM_RepeatDataUpdateTimer.AutoReset = true;
        }

        /// <summary>
        /// Busy-waits for the given time while pumping the message loop with DoEvents, so the
        /// window stays responsive, but other clicks can run inside the wait.
        /// </summary>
        public static void Delay1(int milliSecond)
        {
            int Tick_Get = Environment.TickCount;
            // Compares the TickCount difference against the target, e.g. 1 ms when called between
            // block reads, and loops until at least that much time has passed.
            while (Math.Abs(Environment.TickCount - Tick_Get) < milliSecond)
            {
                Application.DoEvents();
            }
        }
        
        /// <summary>
        /// Returns 0 for null or for text float.TryParse rejects (under the current culture),
        /// otherwise the parsed number; callers cast to int, so "12.7" becomes 12.
        /// </summary>
        public float StrTofloat(object floatString)
        {
            if (floatString != null)
            {
                float num;
                if (float.TryParse(floatString.ToString(), out num))
                    return num;
                else
                    return 0f;
            }
            else
            {
                return 0f;
            }
        }

        #endregion
        #region Ifc_Channel
        /// <summary>
        /// Accepts only digits and backspace (char 8) in the AOC box; pressing Enter clamps the
        /// typed value into the device's nominal current range and moves the slider to it.
        /// </summary>
        private void AOC_value_KeyPress(object sender, KeyPressEventArgs e)
        {

            int AOC = 0;
            int AOC_min = 0;
            int AOC_max = 0;
            //限制只能输入数字
            if ((e.KeyChar < '0' || e.KeyChar > '9')
                && e.KeyChar != (char)8/*删除键*/)
            {
                // Enter is also marked handled here because '\r' is not a digit, so the box never
                // receives it, but the switch below still acts on it.
                e.Handled = true;
            }
            switch (e.KeyChar)
            {
                case '\r':
                    // Bounds come from AOC_Min_label/AOC_Max_label, set by ReadDeviceInfo.
                    // Clamping must happen before TrackBar.Value is set, because a value outside
                    // Minimum..Maximum throws. Example: min 100, max 700, typed 900 gives 700, and
                    // an empty box gives 100.
                    AOC = (int)StrTofloat(AOC_value.Text);
                    AOC_min = int.Parse(AOC_Min_label.Text);
                    AOC_max = int.Parse(AOC_Max_label.Text);

                    if (AOC < AOC_min)
                    {
                        AOC = AOC_min;
                    }
                    if (AOC > AOC_max)
                    {
                        AOC = AOC_max;
                    }
                    AOCtrackBar.Value = AOC;
                    AOC_value.Text = AOC.ToString();
                    AOC_value.BackColor = System.Drawing.Color.Empty;
                    break;
            }
        }

        /// <summary>
        /// Marks the next AOC action as a read, then either starts the shared repeat timer when
        /// CB_AOC is checked or reads once now.
        /// </summary>
        private void ReadAOC_Click(object sender, EventArgs e)
        {
            AOCRepeatReadWrite = false;
            //timer update
            if (CB_AOC.Checked)
            {
                RepeatDataUpdateTimer.Start();
            }
            else
                UpdateReadAOC();
        }

        /// <summary>
        /// Validates the target AOC and then hands it to the write path through MCU_NFC_XML_AOC and
        /// AOCRepeatReadWrite; every early return logs or shows a message and leaves the tag
        /// unchanged.
        /// </summary>
        private void WriteAOC_Click(object sender, EventArgs e)
        {
            bool bIsok = false;
            byte[] byData = new byte[4];
            // A null ReaderState means no reader is connected; the status bar is reset and nothing
            // is read from the tag.
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");
                return;
            }
            // When TSM_Slider is unchecked the target comes from the XML file and must pass the
            // type, sub type and range checks; when it is checked the box text is taken as is.
            if (!TSM_Slider.Checked)
            {
                try
                {
                    // The check is on the file name only: any path whose lower-cased text ends in
                    // "xml" is accepted.
                    if (TB_NFCA_AOC_XML.Text == "" || !TB_NFCA_AOC_XML.Text.ToLower().EndsWith("xml"))
                    {
                        MessageBox.Show("Please select a XML file!");
                        return;
                    }
                    string path = TB_NFCA_AOC_XML.Text;
                   
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities referenced
                    // by the file.
                    doc.XmlResolver = null;
                    doc.Load(path);
                    XmlElement root = doc.DocumentElement;
                    // A missing Driver_type, Driver_sub_type, AOC_value or AOC node makes
                    // SelectSingleNode return null, and the resulting exception lands in the catch
                    // below with the XML parse message.
                    string TempDriverName = root.SelectSingleNode("Driver_type").InnerText;
                    if (!TempDriverName.Equals("NFC-A", StringComparison.OrdinalIgnoreCase))
                    {
                        UpdateLog("Driver type not match!", ReadWriteStauts.Failed, false);
                        return;
                    }
                    string TempDriverSubType = root.SelectSingleNode("Driver_sub_type").InnerText;
                    // Block 2 fills ReadID[4..7] in ReadDeviceInfo, so byData[0] is the device sub
                    // type. It is compared as decimal text: sub type 12 matches "12" but not
                    // "0x0C" or "012".
                    bIsok = ReadBlock(2, out byData);
                    // A failed read fails the write, rather than comparing the zeros it leaves.
                    if (!bIsok)
                    {
                        AOC_value.BackColor = Color.Red;
                        UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                        return;
                    }
                    if (!TempDriverSubType.Equals(byData[0].ToString()))
                    {
                        UpdateLog("Driver sub type not match!", ReadWriteStauts.Failed, false);
                        return;
                    }
                    XmlNode XML_TS_AOC = root.SelectSingleNode("AOC_value");
                    MCU_NFC_XML_AOC = XML_TS_AOC.SelectSingleNode("AOC").InnerText;
                    // The accepted range is inclusive and comes from AOC_Min_label/AOC_Max_label,
                    // which ReadDeviceInfo fills with the unit's nominal current limits. Read the device
                    // first, or int.Parse runs on whatever those labels hold.
                    int XMLDesireAOC = int.Parse(MCU_NFC_XML_AOC);
                    int ValideMinAOC = int.Parse(AOC_Min_label.Text);
                    int ValideMaxAOC = int.Parse(AOC_Max_label.Text);
                    if (XMLDesireAOC < ValideMinAOC || XMLDesireAOC > ValideMaxAOC)
                    {
                        UpdateLog("AOC in XML out of range !", ReadWriteStauts.Failed, false);
                        return;
                    }

                }
                catch (Exception err)
                {
                    MessageBox.Show("Parse XML failed!" + err.ToString());
                    return;
                }
            }
            else
            {
                // In slider mode the box text is stored without a range check here; the Enter
                // handler above is what clamps it.
                MCU_NFC_XML_AOC = AOC_value.Text;
            }
            #region RepeatWidget

            // Set only after all checks pass, so a rejected XML never changes the flag the timer
            // path reads.
            AOCRepeatReadWrite = true;
            //timer update
            if (CB_AOC.Checked)
            {
                RepeatDataUpdateTimer.Start();
            }
            else
                UpdateWriteAOC();
            #endregion
        }
        #endregion


        #region ZTV_Channel
        /// <summary>
        /// Same flow as WriteAOC_Click, but the value comes from the ZTV_value/ZTV nodes and is
        /// checked against a fixed range instead of the device limits.
        /// </summary>
        private void WriteZTV_Click(object sender, EventArgs e)
        {
            bool bIsok = false;
            byte[] byData = new byte[4];
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");
                return;
            }
            if (!TSM_Slider.Checked)
            {
                try
                {
                    if (TB_NFCA_ZTV_XML.Text == "" || !TB_NFCA_ZTV_XML.Text.ToLower().EndsWith("xml"))
                    {
                        MessageBox.Show("Please select a XML file!");
                        return;
                    }
                    string path = TB_NFCA_ZTV_XML.Text;

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(path);
                    XmlElement root = doc.DocumentElement;
                    string TempDriverName = root.SelectSingleNode("Driver_type").InnerText;
                    if (!TempDriverName.Equals("NFC-A", StringComparison.OrdinalIgnoreCase))
                    {
                        UpdateLog("Driver type not match!", ReadWriteStauts.Failed, false);
                        return;
                    }
                    string TempDriverSubType = root.SelectSingleNode("Driver_sub_type").InnerText;
                    // Reads block 2 so the XML sub type can be compared with byData[0] as decimal
                    // text, the same check WriteAOC_Click makes.
                    bIsok = ReadBlock(2, out byData);
                    if (!bIsok)
                    {
                        ZTV_Value.BackColor = Color.Red;
                        UpdateLog("Write ZTV failed !", ReadWriteStauts.Failed, true);
                        return;
                    }
                    if (!TempDriverSubType.Equals(byData[0].ToString()))
                    {
                        UpdateLog("Driver sub type not match!", ReadWriteStauts.Failed, false);
                        return;
                    }
                    XmlNode XML_TS_ZTV = root.SelectSingleNode("ZTV_value");
                    MCU_NFC_XML_ZTV = XML_TS_ZTV.SelectSingleNode("ZTV").InnerText;
                    int XMLDesireZTV = int.Parse(MCU_NFC_XML_ZTV);
                    // Inclusive bounds: 100 passes, while 101 or -1 is logged and nothing is
                    // written.
                    if (XMLDesireZTV < 0 || XMLDesireZTV > 100)
                    {
                        UpdateLog("ZTV in XML out of range !", ReadWriteStauts.Failed, false);
                        return;
                    }

                }
                catch (Exception err)
                {
                    MessageBox.Show("Parse XML failed!" + err.ToString());
                    return;
                }
            }
            else
            {
                // Slider mode takes the box text unchecked; the Enter handler clamps typed values
                // to 1..100.
                MCU_NFC_XML_ZTV = ZTV_Value.Text;
            }
            #region RepeatWidget

            ZTVRepeatReadWrite = true;
            //timer update
            if (CB_ZTV.Checked)
            {
                RepeatDataUpdateTimer.Start();
            }
            else
                UpdateWriteZTV();
            #endregion
        }

        /// <summary>
        /// Marks the next ZTV action as a read; with CB_ZTV checked it starts the same timer the
        /// AOC buttons use.
        /// </summary>
        private void ReadZTV_Click(object sender, EventArgs e)
        {
            ZTVRepeatReadWrite = false;
            if (CB_ZTV.Checked)
            {
                RepeatDataUpdateTimer.Start();
            }
            else
                UpdateReadZTV();
        }

        /// <summary>
        /// Digit and backspace filter for the ZTV box; Enter is suppressed the same way as in the
        /// AOC box and then clamps and applies the value.
        /// </summary>
        private void ZTV_Value_KeyPress(object sender, KeyPressEventArgs e)
        {
            int temp = 0;
            int temp_min = 0;
            int temp_max = 0;
            if ((e.KeyChar < '0' || e.KeyChar > '9')
                && e.KeyChar != (char)8/*删除键*/)
            {
                e.Handled = true;
            }
            switch (e.KeyChar)
            {
                case '\r':
                    temp = (int)StrTofloat(ZTV_Value.Text);
                    // Typed values clamp to 1..100, e.g. 0 or an empty box becomes 1 and 150
                    // becomes 100. The XML path further down accepts 0 to 100.
                    temp_min = 1;
                    temp_max = 100;
                    if (temp < temp_min)
                    {
                        temp = temp_min;
                    }
                    if (temp > temp_max)
                    {
                        temp = temp_max;
                    }
                    ZTVtrackBar.Value = temp;
                    ZTV_Value.Text = temp.ToString();
                    ZTV_Value.BackColor = System.Drawing.Color.Empty;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Reads tag blocks 1 to 4 into a 16-byte identity buffer and blocks 5 and 6 into the first
        /// 8 bytes of ReadRate, then decodes both into the structs, text boxes and slider bounds.
        /// Any failed block logs once and returns before anything is decoded, so the previous
        /// values stay on screen.
        /// </summary>
        private void ReadDeviceInfo()
        {
            bool bIsok = false;            
            uint i, j, Index = 0; 
            byte[] ReadTemp = new byte[4];
            byte[] ReadID = new byte[16];
            byte[] ReadRate = new byte[16];
            
           
            //read device info
            for (i = 1;i< 5;i++ )
            {
                // Block i lands at ReadID[(i-1)*4 .. (i-1)*4+3], e.g. block 2 fills ReadID[4..7],
                // which is why byData[0] from block 2 is the sub type.
                bIsok = ReadBlock((int)i, out ReadTemp);
                if (!bIsok)
                {
                    UpdateLog("Read failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                for (j = 0; j < 4; j++)
                {
                    ReadID[Index + j] = ReadTemp[j];
                }
                Index = Index + 4;
                // A 1 ms pause, pumping messages, between consecutive block reads.
                Delay1(1);
            }
            Index = 0;
            //read Product Properties
            for (i = 5; i < 7; i++)
            {
                bIsok = ReadBlock((int)i, out ReadTemp);
                if (!bIsok)
                {
                    UpdateLog("Read failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                for (j = 0; j < 4; j++)
                {
                    ReadRate[Index + j] = ReadTemp[j];
                }
                Index = Index + 4;
                Delay1(1);
            }
            
            //reload the data structure
            stDCDevice.ubControlGearFirmwareVersionMajor  = ReadID[0];
            stDCDevice.ubControlGearFirmwareVersionMinor = ReadID[1];
            stDCDevice.ubControlGearFirmwareVersionPatch   = ReadID[2];
            stDCDevice.ubDeviceType                      = ReadID[3];
            stDCDevice.ubDeviceSubType                   = ReadID[4];
            // Pairs are big-endian: ReadID[5]=0x01 and ReadID[6]=0x02 give 0x0102, shown as 258.
            stDCDevice.usFirmwareRevision                = Convert.ToUInt16(ReadID[5] << 8 | ReadID[6]);
            stDCDevice.usHardwareRevision = Convert.ToUInt16(ReadID[11] << 8 | ReadID[12]);
            //display data
            DeviceType.Text = stDCDevice.ubDeviceType.ToString();
            Devicefamilytype.Text = stDCDevice.ubDeviceSubType.ToString();
            Hardwarerevision.Text = ReadID[11].ToString() + " . " + ReadID[12].ToString();
            // The product NC bytes are printed from byte 10 down to byte 7, e.g. bytes 7..10 =
            // 4,3,2,1 show as "1 . 2 . 3 . 4".
            ProductNC.Text = ReadID[10].ToString() + " . " + ReadID[9].ToString() + " . " + ReadID[8].ToString() + " . " + ReadID[7].ToString();
            Firmwarerevision.Text = stDCDevice.usFirmwareRevision.ToString();
            Controlgearfirmwareversion.Text = stDCDevice.ubControlGearFirmwareVersionMajor.ToString() + " . "
                + stDCDevice.ubControlGearFirmwareVersionMinor.ToString() + " . " + stDCDevice.ubControlGearFirmwareVersionPatch.ToString();


            // Same big-endian decoding: ReadRate[0]=0x00, ReadRate[1]=0x64 gives a minimum of 100,
            // and ReadRate[2]=0x02, ReadRate[3]=0xBC gives a maximum of 700.
            stAOCNorm.usMinimumNominalCurrent = Convert.ToUInt16(ReadRate[0] << 8 | ReadRate[1]);
            stAOCNorm.usMaximumNominalCurrent = Convert.ToUInt16(ReadRate[2] << 8 | ReadRate[3]);
            stAOCNorm.usMaximumLedVoltage     = Convert.ToUInt16(ReadRate[4] << 8 | ReadRate[5]);
            MinNormCurrent.Text = stAOCNorm.usMinimumNominalCurrent.ToString();
            MaxNormCurrent.Text = stAOCNorm.usMaximumNominalCurrent.ToString();
            MaxLedVolt.Text = stAOCNorm.usMaximumLedVoltage.ToString();
            // These limits bound both the slider and the clamp/range checks that read
            // AOC_Min_label/AOC_Max_label.
            AOCtrackBar.Maximum = stAOCNorm.usMaximumNominalCurrent;
            AOC_Max_label.Text = stAOCNorm.usMaximumNominalCurrent.ToString();
            AOCtrackBar.Minimum = stAOCNorm.usMinimumNominalCurrent;
            AOC_Min_label.Text = stAOCNorm.usMinimumNominalCurrent.ToString();
            AOC_value.Text = stAOCNorm.usMinimumNominalCurrent.ToString();
            // Aims for about 20 ticks: a maximum of 700 gives a tick every 35; integer division
            // makes it 0 when the maximum is below 20.
            AOCtrackBar.TickFrequency = AOCtrackBar.Maximum / 20;
        }

        /// <summary>
        /// Checks the reader, then either hands a button click on to Empty_scan_BT_Click or, when
        /// called with a null sender, runs the scan: tag detection, device info, capability read
        /// and start addresses, in that order.
        /// </summary>
        private void MCU_NFC_Scan_BT_Click(object sender, EventArgs e)
        {
            bool bIsOK = false;
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect NFC Reader first");
                return;
            }
            StatusNFCReader.Text = " | Reader status OK |";
            Delay1(1);
            // A real click arrives with a non-null sender and goes only to Empty_scan_BT_Click
            // with null arguments; the tag reading below runs only when this method is itself
            // called with a null sender.
            if (sender != null)
            {
                Empty_scan_BT_Click(null, null);
            }
            else
            {
                Delay1(1);
                // ReaderState is compared as text: "FEIG" uses the inventory in GetTagInfo,
                // "ST_CR95HF" uses its own protocol setup, and any other value stops the scan with
                // a message.
                if (ConnectionConfig.ReaderState() == "FEIG")
                {
                    bIsOK = GetTagInfo();
                    if (!bIsOK) return;
                }
                else if (ConnectionConfig.ReaderState() == "ST_CR95HF")
                {
                    bIsOK = ST_CR95HF_Set_Protocol();
                    if (!bIsOK) return;
                }
                else
                {
                    MessageBox.Show("Please connect NFC reader first!");
                    return;
                }
                // ReadDeviceInfo must run first: it fills stDCDevice, whose type and sub type pick
                // the driver name just below.
                ReadDeviceInfo();
                MCU_NFC_ReadFeatureCapability();
                ReadDCStartAddress();
               
                // Type 1 is shown as NFC-A and named from NFCDrivers by sub type. This overwrites
                // the numeric DeviceType text written by ReadDeviceInfo.
                if (stDCDevice.ubDeviceType == 1)
                {
                    // A type-1 sub type missing from NFCDrivers keeps the numeric DeviceType text
                    // and shows a hint in the name box instead.
                    if(DriverClass.NFCDrivers.Keys.Contains(stDCDevice.ubDeviceSubType))
                    {
                        DriverNameTB.Text = DriverClass.NFCDrivers[stDCDevice.ubDeviceSubType];
                        DeviceType.Text = "NFC-A";
                    }
                    else
                    {
                        DriverNameTB.Text = "The driver not in list, or please program NFC eeprom first";
                    }
                    
                }
                else
                {
                    DriverNameTB.Text = " ";
                    DeviceType.Text = stDCDevice.ubDeviceType.ToString();
                }                    
            }
        }

        /// <summary>
        /// Returns false when the inventory finds no tag or an exception is thrown.
        /// </summary>
        bool GetTagInfo()
        {
            // Runs one inventory on the FEIG reader, logs the result code, the tag count and each
            // tag's TID with a readable tag type, and sets the status bar; returns true only when
            // at least one tag was found.
            int message;

            // SetData ergibt ein Datenrückgabe von 0, wenn kein Fehler aufgetreten ist
            // ansonsten negative Fehler
            reader.SetData("03 10 08 00 01 00 00", (byte)1);
            reader.SetData("03 10 08 01 01 00 00", (byte)0);

            //签入标签
            string[] Analyse = null;//存储标签读取内容
            string[] TagInfo = null;//存储标签类型
            try
            {
                // Clears reader table 2 before the inventory, so the count read afterwards covers
                // only tags found by this scan.
                message = reader.ResetTable(2);
                message = reader.SendProtocol(105);           // Programmierprogramm sendet Reset RF Protokoll
                Console.Write("RF-Reset: ");
                Console.WriteLine(reader.GetErrorText(message));

                // A negative return is a library error and is logged with GetErrorText; zero or
                // more is a reader status logged with GetStatusText.
                message = reader.SendProtocol(0xB0);                         // Programmierprogramm sendet Command INVENTORY
                Console.Write("Inventory: ");
                if (message < 0)
                {
                    UpdateLog(reader.GetErrorText(message), ReadWriteStauts.None, false);
                }
                else
                {
                    UpdateLog(reader.GetStatusText((byte)message), ReadWriteStauts.None, false);
                }

                // Repeats the configuration write and the inventory for as long as the last status
                // stays 0x94; nothing limits how many times this runs.
                while (reader.GetLastStatus() == 0x94)          // 标签冲突
                {
                    reader.SetData("03 10 08 01 01 07 01", (byte)1);
                    reader.SendProtocol(0xB0);       // 重新发送 INVENTORY   

                }
                // The raw count is logged before the branch, so "0" appears in the log just before
                // the "Please close to tag!" line.
                int intTagCount = reader.GetTableLength(2); //获得标签数量
                TagInfo = new string[intTagCount];
                Analyse = new string[intTagCount];
                UpdateLog(reader.GetTableLength(2).ToString(), ReadWriteStauts.None, false);
                if (intTagCount > 0) //存在标签
                {
                    // For each table row, the TID and the tag-type code are read; known codes from
                    // "00" to "06" are replaced with a name, and any other code is logged as the
                    // raw text.
                    for (int i = 0; i < reader.GetTableLength(2); i++)
                    {
                        reader.GetTableData(i, 2, 0x08000002, out Analyse[i]);        // get TID data
                        reader.GetTableData(i, 2, 0x08000001, out TagInfo[i]);             // get TagInfo data
                        if (TagInfo[i].Equals("00")) TagInfo[i] = "Philips I-Code1";
                        if (TagInfo[i].Equals("01")) TagInfo[i] = "Texas Instruments Tag-it HF";
                        if (TagInfo[i].Equals("03")) TagInfo[i] = "ISO15693 Transponder";
                        if (TagInfo[i].Equals("04")) TagInfo[i] = "14443A";
                        if (TagInfo[i].Equals("05")) TagInfo[i] = "14443B";
                        if (TagInfo[i].Equals("06")) TagInfo[i] = "EPC";
                        UpdateLog(Analyse[i] + " - " + TagInfo[i], ReadWriteStauts.None, false);
                        // Set inside the loop, so it is written once for each tag found, with the
                        // same text each time.
                        StatusTAG.Text = "Tag found | ";
                    }
                }
                else
                {
                    UpdateLog("Please close to tag!", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }
            }
            catch (Exception)
            {
                UpdateLog("Please close to tag!", ReadWriteStauts.Failed, false);
                StatusTAG.Text = "Tag not found | ";
                return false;
            }

            // Reached only after the loop has handled at least one tag without an exception.
            return true;
        }
    }
}
