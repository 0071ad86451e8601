namespace LantaTo
{
    partial class IxrenoDriverAPPFrom
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.connectionConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuConfigMode = new System.Windows.Forms.ToolStripMenuItem();
            this.driverTypeSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_Slider = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusNFCReader = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusTAG = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusEmpty = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Empty_left_panel = new System.Windows.Forms.Panel();
            this.Empty_scan_BT = new System.Windows.Forms.Button();
            this.Empty_right_panel = new System.Windows.Forms.Panel();
            this.MCU_NFC_left_panel = new System.Windows.Forms.Panel();
            this.MCU_NFC_Scan_BT = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.DriverNameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DeviceType = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Devicefamilytype = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Controlgearfirmwareversion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Firmwarerevision = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Hardwarerevision = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ProductNC = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.PruType = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.PruName = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.MinNormCurrent = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.MaxNormCurrent = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.MaxLedVolt = new System.Windows.Forms.TextBox();
            this.MCU_NFC_right_panel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.AOC_value = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.AOC_Min_label = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.AOCtrackBar = new System.Windows.Forms.TrackBar();
            this.AOC_Max_label = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.TB_NFCA_AOC_XML = new System.Windows.Forms.TextBox();
            this.ReadAOC = new System.Windows.Forms.Button();
            this.WriteAOC = new System.Windows.Forms.Button();
            this.CB_AOC = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.SelectedCurve = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ZTV_Value = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.ZTVtrackBar = new System.Windows.Forms.TrackBar();
            this.label57 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.TB_NFCA_ZTV_XML = new System.Windows.Forms.TextBox();
            this.ReadZTV = new System.Windows.Forms.Button();
            this.WriteZTV = new System.Windows.Forms.Button();
            this.CB_ZTV = new System.Windows.Forms.CheckBox();
            this.NFC_PWM_left_panel = new System.Windows.Forms.Panel();
            this.NFC_PWM_scan_button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.NFC_PWM_DriverName_TB = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.NFC_PWM_DeviceType_TB = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.NFC_PWM_DriverSubtype_TB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.EEPROM_Version_TB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.HWVersion_TB = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.NFC_PWM_MinCurrent_TB = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.NFC_PWM_MaxCurrent_TB = new System.Windows.Forms.TextBox();
            this.NFC_PWM_right_panel = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.NFC_PWM_AOC = new System.Windows.Forms.TextBox();
            this.NFC_PWM_AOC_unit_label = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.NFC_PWM_Percentage = new System.Windows.Forms.TextBox();
            this.NFC_PWM_Percentage_label = new System.Windows.Forms.Label();
            this.NFC_PWM_Min_label = new System.Windows.Forms.Label();
            this.NFC_PWM_Min_unit_label = new System.Windows.Forms.Label();
            this.NFC_PWM_AOC_trackBar = new System.Windows.Forms.TrackBar();
            this.NFC_PWM_Max_label = new System.Windows.Forms.Label();
            this.NFC_PWM_Max_unit_label = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.TB_NFC_PWM_XML = new System.Windows.Forms.TextBox();
            this.NFC_PWM_ReadAOC_BT = new System.Windows.Forms.Button();
            this.NFC_PWM_WriteAOC_BT = new System.Windows.Forms.Button();
            this.CB_NFC_PWM_Repeat = new System.Windows.Forms.CheckBox();
            this.DALI_NFC_left_panel = new System.Windows.Forms.Panel();
            this.DALI_NFC_Scan_BT = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.DALI_NFC_driver_name_TB = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.DALI_NFC_driver_type_TB = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.DALI_NFC_driver_subtype_TB = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.DALI_NFC_Firmware_version_TB = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.DALI_NFC_Firmware_revision_TB = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.DALI_NFC_HW_version_TB = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.DALI_NFC_PSN_TB = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.DALI_NFC_MIN_AOC_TB = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.DALI_NFC_MAX_AOC_TB = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.DALI_NFC_MIN_VOT_TB = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.DALI_NFC_right_panel = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label59 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.DALI_AOC_value = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.DALI_AOC_Min_label = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.DALI_AOC_Tracker = new System.Windows.Forms.TrackBar();
            this.DALI_AOC_Max_label = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.TB_DALI_XML = new System.Windows.Forms.TextBox();
            this.DALI_Read_AOC_BT = new System.Windows.Forms.Button();
            this.DALI_Write_AOC_BT = new System.Windows.Forms.Button();
            this.DALI_AOC_CB = new System.Windows.Forms.CheckBox();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ListviewClearCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ClearLogItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.Empty_left_panel.SuspendLayout();
            this.Empty_right_panel.SuspendLayout();
            this.MCU_NFC_left_panel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.MCU_NFC_right_panel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AOCtrackBar)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZTVtrackBar)).BeginInit();
            this.NFC_PWM_left_panel.SuspendLayout();
            this.NFC_PWM_right_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NFC_PWM_AOC_trackBar)).BeginInit();
            this.DALI_NFC_left_panel.SuspendLayout();
            this.DALI_NFC_right_panel.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DALI_AOC_Tracker)).BeginInit();
            this.ListviewClearCMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionConfigToolStripMenuItem,
            this.MenuConfigMode,
            this.driverTypeSelectionToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1100, 28);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // connectionConfigToolStripMenuItem
            // 
            this.connectionConfigToolStripMenuItem.Name = "connectionConfigToolStripMenuItem";
            this.connectionConfigToolStripMenuItem.Size = new System.Drawing.Size(220, 26);
            this.connectionConfigToolStripMenuItem.Text = "Connection config";
            this.connectionConfigToolStripMenuItem.Click += new System.EventHandler(this.connectionConfigToolStripMenuItem_Click);
            // 
            // MenuConfigMode
            // 
            this.MenuConfigMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_Slider,
            this.TSM_XML});
            this.MenuConfigMode.Name = "MenuConfigMode";
            this.MenuConfigMode.Size = new System.Drawing.Size(220, 26);
            this.MenuConfigMode.Text = "Config mode";
            // 
            // driverTypeSelectionToolStripMenuItem
            // 
            this.driverTypeSelectionToolStripMenuItem.Name = "driverTypeSelectionToolStripMenuItem";
            this.driverTypeSelectionToolStripMenuItem.Size = new System.Drawing.Size(220, 26);
            this.driverTypeSelectionToolStripMenuItem.Text = "Driver type selection";
            this.driverTypeSelectionToolStripMenuItem.Click += new System.EventHandler(this.driverTypeSelectionToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(220, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // TSM_Slider
            // 
            this.TSM_Slider.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSM_Slider.Checked = true;
            this.TSM_Slider.Name = "TSM_Slider";
            this.TSM_Slider.Size = new System.Drawing.Size(220, 26);
            this.TSM_Slider.Text = "Slider";
            this.TSM_Slider.Click += new System.EventHandler(this.TSM_Slider_Click);
            // 
            // TSM_XML
            // 
            this.TSM_XML.Name = "TSM_XML";
            this.TSM_XML.Size = new System.Drawing.Size(220, 26);
            this.TSM_XML.Text = "XML";
            this.TSM_XML.Click += new System.EventHandler(this.TSM_XML_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusNFCReader,
            this.StatusTAG,
            this.StatusEmpty});
            this.statusStrip1.Location = new System.Drawing.Point(0, 758);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1100, 26);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusNFCReader
            // 
            this.StatusNFCReader.Name = "StatusNFCReader";
            this.StatusNFCReader.Size = new System.Drawing.Size(160, 20);
            this.StatusNFCReader.Text = " | Reader status NOK |";
            // 
            // StatusTAG
            // 
            this.StatusTAG.Name = "StatusTAG";
            this.StatusTAG.Size = new System.Drawing.Size(120, 20);
            this.StatusTAG.Text = "Tag not found | ";
            // 
            // StatusEmpty
            // 
            this.StatusEmpty.Name = "StatusEmpty";
            this.StatusEmpty.Size = new System.Drawing.Size(800, 20);
            this.StatusEmpty.Spring = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.Empty_left_panel);
            this.splitContainer1.Panel1.Controls.Add(this.Empty_right_panel);
            this.splitContainer1.Panel1.Controls.Add(this.MCU_NFC_left_panel);
            this.splitContainer1.Panel1.Controls.Add(this.MCU_NFC_right_panel);
            this.splitContainer1.Panel1.Controls.Add(this.NFC_PWM_left_panel);
            this.splitContainer1.Panel1.Controls.Add(this.NFC_PWM_right_panel);
            this.splitContainer1.Panel1.Controls.Add(this.DALI_NFC_left_panel);
            this.splitContainer1.Panel1.Controls.Add(this.DALI_NFC_right_panel);
            this.splitContainer1.Panel2.Controls.Add(this.listViewLog);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 28);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Size = new System.Drawing.Size(1100, 730);
            this.splitContainer1.SplitterDistance = 500;
            this.splitContainer1.TabIndex = 0;
            // 
            // Empty_left_panel
            // 
            this.Empty_left_panel.Controls.Add(this.Empty_scan_BT);
            this.Empty_left_panel.Location = new System.Drawing.Point(0, 0);
            this.Empty_left_panel.Name = "Empty_left_panel";
            this.Empty_left_panel.Size = new System.Drawing.Size(500, 500);
            this.Empty_left_panel.TabIndex = 0;
            // 
            // Empty_scan_BT
            // 
            this.Empty_scan_BT.Location = new System.Drawing.Point(20, 10);
            this.Empty_scan_BT.Name = "Empty_scan_BT";
            this.Empty_scan_BT.Size = new System.Drawing.Size(200, 40);
            this.Empty_scan_BT.TabIndex = 0;
            this.Empty_scan_BT.Text = "Scan";
            this.Empty_scan_BT.UseVisualStyleBackColor = true;
            this.Empty_scan_BT.Click += new System.EventHandler(this.Empty_scan_BT_Click);
            // 
            // Empty_right_panel
            // 
            this.Empty_right_panel.Location = new System.Drawing.Point(500, 0);
            this.Empty_right_panel.Name = "Empty_right_panel";
            this.Empty_right_panel.Size = new System.Drawing.Size(600, 500);
            this.Empty_right_panel.TabIndex = 1;
            // 
            // MCU_NFC_left_panel
            // 
            this.MCU_NFC_left_panel.Controls.Add(this.MCU_NFC_Scan_BT);
            this.MCU_NFC_left_panel.Controls.Add(this.groupBox3);
            this.MCU_NFC_left_panel.Controls.Add(this.groupBox4);
            this.MCU_NFC_left_panel.Controls.Add(this.groupBox5);
            this.MCU_NFC_left_panel.Location = new System.Drawing.Point(0, 0);
            this.MCU_NFC_left_panel.Name = "MCU_NFC_left_panel";
            this.MCU_NFC_left_panel.Size = new System.Drawing.Size(500, 500);
            this.MCU_NFC_left_panel.TabIndex = 2;
            // 
            // MCU_NFC_Scan_BT
            // 
            this.MCU_NFC_Scan_BT.Location = new System.Drawing.Point(20, 10);
            this.MCU_NFC_Scan_BT.Name = "MCU_NFC_Scan_BT";
            this.MCU_NFC_Scan_BT.Size = new System.Drawing.Size(200, 40);
            this.MCU_NFC_Scan_BT.TabIndex = 0;
            this.MCU_NFC_Scan_BT.Text = "Scan";
            this.MCU_NFC_Scan_BT.UseVisualStyleBackColor = true;
            this.MCU_NFC_Scan_BT.Click += new System.EventHandler(this.MCU_NFC_Scan_BT_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.DriverNameTB);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.DeviceType);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.Devicefamilytype);
            this.groupBox3.Location = new System.Drawing.Point(12, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(476, 114);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "Driver";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 27);
            this.label24.Name = "label24";
            this.label24.TabIndex = 0;
            this.label24.Text = "Driver name";
            // 
            // DriverNameTB
            // 
            this.DriverNameTB.Location = new System.Drawing.Point(224, 24);
            this.DriverNameTB.Name = "DriverNameTB";
            this.DriverNameTB.Size = new System.Drawing.Size(240, 22);
            this.DriverNameTB.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 55);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Driver type";
            // 
            // DeviceType
            // 
            this.DeviceType.Location = new System.Drawing.Point(224, 52);
            this.DeviceType.Name = "DeviceType";
            this.DeviceType.Size = new System.Drawing.Size(240, 22);
            this.DeviceType.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 83);
            this.label6.Name = "label6";
            this.label6.TabIndex = 4;
            this.label6.Text = "Driver sub type";
            // 
            // Devicefamilytype
            // 
            this.Devicefamilytype.Location = new System.Drawing.Point(224, 80);
            this.Devicefamilytype.Name = "Devicefamilytype";
            this.Devicefamilytype.Size = new System.Drawing.Size(240, 22);
            this.Devicefamilytype.TabIndex = 5;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.Controlgearfirmwareversion);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.Firmwarerevision);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.Hardwarerevision);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.ProductNC);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.PruType);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.PruName);
            this.groupBox4.Location = new System.Drawing.Point(12, 176);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(476, 198);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.Text = "Device information";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 27);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "Control gear firmware version";
            // 
            // Controlgearfirmwareversion
            // 
            this.Controlgearfirmwareversion.Location = new System.Drawing.Point(224, 24);
            this.Controlgearfirmwareversion.Name = "Controlgearfirmwareversion";
            this.Controlgearfirmwareversion.Size = new System.Drawing.Size(240, 22);
            this.Controlgearfirmwareversion.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 55);
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            this.label8.Text = "Firmware revision";
            // 
            // Firmwarerevision
            // 
            this.Firmwarerevision.Location = new System.Drawing.Point(224, 52);
            this.Firmwarerevision.Name = "Firmwarerevision";
            this.Firmwarerevision.Size = new System.Drawing.Size(240, 22);
            this.Firmwarerevision.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 83);
            this.label9.Name = "label9";
            this.label9.TabIndex = 4;
            this.label9.Text = "Hardware revision";
            // 
            // Hardwarerevision
            // 
            this.Hardwarerevision.Location = new System.Drawing.Point(224, 80);
            this.Hardwarerevision.Name = "Hardwarerevision";
            this.Hardwarerevision.Size = new System.Drawing.Size(240, 22);
            this.Hardwarerevision.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 111);
            this.label10.Name = "label10";
            this.label10.TabIndex = 6;
            this.label10.Text = "Product NC";
            // 
            // ProductNC
            // 
            this.ProductNC.Location = new System.Drawing.Point(224, 108);
            this.ProductNC.Name = "ProductNC";
            this.ProductNC.Size = new System.Drawing.Size(240, 22);
            this.ProductNC.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 139);
            this.label16.Name = "label16";
            this.label16.TabIndex = 8;
            this.label16.Text = "Product type";
            // 
            // PruType
            // 
            this.PruType.Location = new System.Drawing.Point(224, 136);
            this.PruType.Name = "PruType";
            this.PruType.Size = new System.Drawing.Size(240, 22);
            this.PruType.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 167);
            this.label17.Name = "label17";
            this.label17.TabIndex = 10;
            this.label17.Text = "Product name";
            // 
            // PruName
            // 
            this.PruName.Location = new System.Drawing.Point(224, 164);
            this.PruName.Name = "PruName";
            this.PruName.Size = new System.Drawing.Size(240, 22);
            this.PruName.TabIndex = 11;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.MinNormCurrent);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.MaxNormCurrent);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.MaxLedVolt);
            this.groupBox5.Location = new System.Drawing.Point(12, 378);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(476, 114);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.Text = "Ratings";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 27);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Min nominal current (mA)";
            // 
            // MinNormCurrent
            // 
            this.MinNormCurrent.Location = new System.Drawing.Point(224, 24);
            this.MinNormCurrent.Name = "MinNormCurrent";
            this.MinNormCurrent.Size = new System.Drawing.Size(240, 22);
            this.MinNormCurrent.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 55);
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            this.label12.Text = "Max nominal current (mA)";
            // 
            // MaxNormCurrent
            // 
            this.MaxNormCurrent.Location = new System.Drawing.Point(224, 52);
            this.MaxNormCurrent.Name = "MaxNormCurrent";
            this.MaxNormCurrent.Size = new System.Drawing.Size(240, 22);
            this.MaxNormCurrent.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 83);
            this.label13.Name = "label13";
            this.label13.TabIndex = 4;
            this.label13.Text = "Max LED voltage (V)";
            // 
            // MaxLedVolt
            // 
            this.MaxLedVolt.Location = new System.Drawing.Point(224, 80);
            this.MaxLedVolt.Name = "MaxLedVolt";
            this.MaxLedVolt.Size = new System.Drawing.Size(240, 22);
            this.MaxLedVolt.TabIndex = 5;
            // 
            // MCU_NFC_right_panel
            // 
            this.MCU_NFC_right_panel.Controls.Add(this.tabControl1);
            this.MCU_NFC_right_panel.Location = new System.Drawing.Point(500, 0);
            this.MCU_NFC_right_panel.Name = "MCU_NFC_right_panel";
            this.MCU_NFC_right_panel.Size = new System.Drawing.Size(600, 500);
            this.MCU_NFC_right_panel.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 500);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label55);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.AOC_value);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.AOC_Min_label);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.AOCtrackBar);
            this.tabPage2.Controls.Add(this.AOC_Max_label);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.TB_NFCA_AOC_XML);
            this.tabPage2.Controls.Add(this.ReadAOC);
            this.tabPage2.Controls.Add(this.WriteAOC);
            this.tabPage2.Controls.Add(this.CB_AOC);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(592, 471);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "AOC";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Leave += new System.EventHandler(this.tabPage2_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 14);
            this.label18.Name = "label18";
            this.label18.TabIndex = 0;
            this.label18.Text = "Adjustable output current";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(16, 44);
            this.label55.Name = "label55";
            this.label55.TabIndex = 1;
            this.label55.Text = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 74);
            this.label15.Name = "label15";
            this.label15.TabIndex = 2;
            this.label15.Text = "AOC";
            // 
            // AOC_value
            // 
            this.AOC_value.Location = new System.Drawing.Point(100, 71);
            this.AOC_value.Name = "AOC_value";
            this.AOC_value.Size = new System.Drawing.Size(100, 22);
            this.AOC_value.TabIndex = 3;
            this.AOC_value.Text = "0";
            this.AOC_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AOC_value_KeyPress);
            this.AOC_value.Leave += new System.EventHandler(this.AOC_value_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(206, 74);
            this.label19.Name = "label19";
            this.label19.TabIndex = 4;
            this.label19.Text = "mA";
            // 
            // AOC_Min_label
            // 
            this.AOC_Min_label.Location = new System.Drawing.Point(12, 122);
            this.AOC_Min_label.Name = "AOC_Min_label";
            this.AOC_Min_label.Size = new System.Drawing.Size(50, 20);
            this.AOC_Min_label.TabIndex = 5;
            this.AOC_Min_label.Text = "0";
            this.AOC_Min_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(64, 124);
            this.label14.Name = "label14";
            this.label14.TabIndex = 6;
            this.label14.Text = "mA";
            // 
            // AOCtrackBar
            // 
            this.AOCtrackBar.Location = new System.Drawing.Point(100, 110);
            this.AOCtrackBar.Maximum = 1000;
            this.AOCtrackBar.Name = "AOCtrackBar";
            this.AOCtrackBar.Size = new System.Drawing.Size(340, 45);
            this.AOCtrackBar.TabIndex = 7;
            this.AOCtrackBar.TickFrequency = 50;
            this.AOCtrackBar.Scroll += new System.EventHandler(this.AOCtrackBar_Scroll);
            // 
            // AOC_Max_label
            // 
            this.AOC_Max_label.Location = new System.Drawing.Point(444, 122);
            this.AOC_Max_label.Name = "AOC_Max_label";
            this.AOC_Max_label.Size = new System.Drawing.Size(50, 20);
            this.AOC_Max_label.TabIndex = 8;
            this.AOC_Max_label.Text = "1000";
            this.AOC_Max_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(496, 124);
            this.label27.Name = "label27";
            this.label27.TabIndex = 9;
            this.label27.Text = "mA";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(16, 124);
            this.label31.Name = "label31";
            this.label31.TabIndex = 10;
            this.label31.Text = "XML file";
            // 
            // TB_NFCA_AOC_XML
            // 
            this.TB_NFCA_AOC_XML.Location = new System.Drawing.Point(100, 121);
            this.TB_NFCA_AOC_XML.Name = "TB_NFCA_AOC_XML";
            this.TB_NFCA_AOC_XML.Size = new System.Drawing.Size(430, 22);
            this.TB_NFCA_AOC_XML.TabIndex = 11;
            this.TB_NFCA_AOC_XML.Click += new System.EventHandler(this.TB_NFCA_AOC_XML_Click);
            // 
            // ReadAOC
            // 
            this.ReadAOC.Location = new System.Drawing.Point(16, 180);
            this.ReadAOC.Name = "ReadAOC";
            this.ReadAOC.Size = new System.Drawing.Size(120, 40);
            this.ReadAOC.TabIndex = 12;
            this.ReadAOC.Text = "Read";
            this.ReadAOC.UseVisualStyleBackColor = true;
            this.ReadAOC.Click += new System.EventHandler(this.ReadAOC_Click);
            // 
            // WriteAOC
            // 
            this.WriteAOC.Location = new System.Drawing.Point(150, 180);
            this.WriteAOC.Name = "WriteAOC";
            this.WriteAOC.Size = new System.Drawing.Size(120, 40);
            this.WriteAOC.TabIndex = 13;
            this.WriteAOC.Text = "Write";
            this.WriteAOC.UseVisualStyleBackColor = true;
            this.WriteAOC.Click += new System.EventHandler(this.WriteAOC_Click);
            // 
            // CB_AOC
            // 
            this.CB_AOC.AutoSize = true;
            this.CB_AOC.Location = new System.Drawing.Point(290, 190);
            this.CB_AOC.Name = "CB_AOC";
            this.CB_AOC.TabIndex = 14;
            this.CB_AOC.Text = "Repeat";
            this.CB_AOC.UseVisualStyleBackColor = true;
            this.CB_AOC.CheckedChanged += new System.EventHandler(this.CB_AOC_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.label58);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.SelectedCurve);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.ZTV_Value);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.checkBox1);
            this.tabPage3.Controls.Add(this.label56);
            this.tabPage3.Controls.Add(this.ZTVtrackBar);
            this.tabPage3.Controls.Add(this.label57);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Controls.Add(this.TB_NFCA_ZTV_XML);
            this.tabPage3.Controls.Add(this.ReadZTV);
            this.tabPage3.Controls.Add(this.WriteZTV);
            this.tabPage3.Controls.Add(this.CB_ZTV);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(592, 471);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "0-10V";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Leave += new System.EventHandler(this.tabPage3_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 14);
            this.label20.Name = "label20";
            this.label20.TabIndex = 0;
            this.label20.Text = "0-10V dimming";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(16, 44);
            this.label58.Name = "label58";
            this.label58.TabIndex = 1;
            this.label58.Text = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 74);
            this.label21.Name = "label21";
            this.label21.TabIndex = 2;
            this.label21.Text = "Selected curve";
            // 
            // SelectedCurve
            // 
            this.SelectedCurve.Items.AddRange(new object[] {
                        "0",
                        "1"});
            this.SelectedCurve.FormattingEnabled = true;
            this.SelectedCurve.Location = new System.Drawing.Point(180, 71);
            this.SelectedCurve.Name = "SelectedCurve";
            this.SelectedCurve.Size = new System.Drawing.Size(100, 23);
            this.SelectedCurve.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 104);
            this.label22.Name = "label22";
            this.label22.TabIndex = 4;
            this.label22.Text = "Min dimming level";
            // 
            // ZTV_Value
            // 
            this.ZTV_Value.Location = new System.Drawing.Point(180, 101);
            this.ZTV_Value.Name = "ZTV_Value";
            this.ZTV_Value.Size = new System.Drawing.Size(100, 22);
            this.ZTV_Value.TabIndex = 5;
            this.ZTV_Value.Text = "1";
            this.ZTV_Value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ZTV_Value_KeyPress);
            this.ZTV_Value.Leave += new System.EventHandler(this.ZTV_Value_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(286, 104);
            this.label23.Name = "label23";
            this.label23.TabIndex = 6;
            this.label23.Text = "%";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(18, 132);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "Enabled";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(12, 172);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(50, 20);
            this.label56.TabIndex = 8;
            this.label56.Text = "0";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ZTVtrackBar
            // 
            this.ZTVtrackBar.Location = new System.Drawing.Point(100, 160);
            this.ZTVtrackBar.Maximum = 100;
            this.ZTVtrackBar.Name = "ZTVtrackBar";
            this.ZTVtrackBar.Size = new System.Drawing.Size(340, 45);
            this.ZTVtrackBar.TabIndex = 9;
            this.ZTVtrackBar.TickFrequency = 5;
            this.ZTVtrackBar.Value = 1;
            this.ZTVtrackBar.Scroll += new System.EventHandler(this.ZTVtrackBar_Scroll);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(444, 172);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(50, 20);
            this.label57.TabIndex = 10;
            this.label57.Text = "100";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(16, 174);
            this.label48.Name = "label48";
            this.label48.TabIndex = 11;
            this.label48.Text = "XML file";
            // 
            // TB_NFCA_ZTV_XML
            // 
            this.TB_NFCA_ZTV_XML.Location = new System.Drawing.Point(100, 171);
            this.TB_NFCA_ZTV_XML.Name = "TB_NFCA_ZTV_XML";
            this.TB_NFCA_ZTV_XML.Size = new System.Drawing.Size(430, 22);
            this.TB_NFCA_ZTV_XML.TabIndex = 12;
            this.TB_NFCA_ZTV_XML.Click += new System.EventHandler(this.TB_NFCA_ZTV_XML_Click);
            // 
            // ReadZTV
            // 
            this.ReadZTV.Location = new System.Drawing.Point(16, 230);
            this.ReadZTV.Name = "ReadZTV";
            this.ReadZTV.Size = new System.Drawing.Size(120, 40);
            this.ReadZTV.TabIndex = 13;
            this.ReadZTV.Text = "Read";
            this.ReadZTV.UseVisualStyleBackColor = true;
            this.ReadZTV.Click += new System.EventHandler(this.ReadZTV_Click);
            // 
            // WriteZTV
            // 
            this.WriteZTV.Location = new System.Drawing.Point(150, 230);
            this.WriteZTV.Name = "WriteZTV";
            this.WriteZTV.Size = new System.Drawing.Size(120, 40);
            this.WriteZTV.TabIndex = 14;
            this.WriteZTV.Text = "Write";
            this.WriteZTV.UseVisualStyleBackColor = true;
            this.WriteZTV.Click += new System.EventHandler(this.WriteZTV_Click);
            // 
            // CB_ZTV
            // 
            this.CB_ZTV.AutoSize = true;
            this.CB_ZTV.Location = new System.Drawing.Point(290, 240);
            this.CB_ZTV.Name = "CB_ZTV";
            this.CB_ZTV.TabIndex = 15;
            this.CB_ZTV.Text = "Repeat";
            this.CB_ZTV.UseVisualStyleBackColor = true;
            this.CB_ZTV.CheckedChanged += new System.EventHandler(this.CB_ZTV_CheckedChanged);
            // 
            // NFC_PWM_left_panel
            // 
            this.NFC_PWM_left_panel.Controls.Add(this.NFC_PWM_scan_button);
            this.NFC_PWM_left_panel.Controls.Add(this.label1);
            this.NFC_PWM_left_panel.Controls.Add(this.NFC_PWM_DriverName_TB);
            this.NFC_PWM_left_panel.Controls.Add(this.label28);
            this.NFC_PWM_left_panel.Controls.Add(this.NFC_PWM_DeviceType_TB);
            this.NFC_PWM_left_panel.Controls.Add(this.label45);
            this.NFC_PWM_left_panel.Controls.Add(this.NFC_PWM_DriverSubtype_TB);
            this.NFC_PWM_left_panel.Controls.Add(this.label5);
            this.NFC_PWM_left_panel.Controls.Add(this.EEPROM_Version_TB);
            this.NFC_PWM_left_panel.Controls.Add(this.label2);
            this.NFC_PWM_left_panel.Controls.Add(this.HWVersion_TB);
            this.NFC_PWM_left_panel.Controls.Add(this.label46);
            this.NFC_PWM_left_panel.Controls.Add(this.NFC_PWM_MinCurrent_TB);
            this.NFC_PWM_left_panel.Controls.Add(this.label47);
            this.NFC_PWM_left_panel.Controls.Add(this.NFC_PWM_MaxCurrent_TB);
            this.NFC_PWM_left_panel.Location = new System.Drawing.Point(0, 0);
            this.NFC_PWM_left_panel.Name = "NFC_PWM_left_panel";
            this.NFC_PWM_left_panel.Size = new System.Drawing.Size(500, 500);
            this.NFC_PWM_left_panel.TabIndex = 4;
            // 
            // NFC_PWM_scan_button
            // 
            this.NFC_PWM_scan_button.Location = new System.Drawing.Point(20, 10);
            this.NFC_PWM_scan_button.Name = "NFC_PWM_scan_button";
            this.NFC_PWM_scan_button.Size = new System.Drawing.Size(200, 40);
            this.NFC_PWM_scan_button.TabIndex = 0;
            this.NFC_PWM_scan_button.Text = "Scan";
            this.NFC_PWM_scan_button.UseVisualStyleBackColor = true;
            this.NFC_PWM_scan_button.Click += new System.EventHandler(this.NFC_PWM_scan_button_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 73);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Driver name";
            // 
            // NFC_PWM_DriverName_TB
            // 
            this.NFC_PWM_DriverName_TB.Location = new System.Drawing.Point(210, 70);
            this.NFC_PWM_DriverName_TB.Name = "NFC_PWM_DriverName_TB";
            this.NFC_PWM_DriverName_TB.Size = new System.Drawing.Size(260, 22);
            this.NFC_PWM_DriverName_TB.TabIndex = 2;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(20, 101);
            this.label28.Name = "label28";
            this.label28.TabIndex = 3;
            this.label28.Text = "Driver type";
            // 
            // NFC_PWM_DeviceType_TB
            // 
            this.NFC_PWM_DeviceType_TB.Location = new System.Drawing.Point(210, 98);
            this.NFC_PWM_DeviceType_TB.Name = "NFC_PWM_DeviceType_TB";
            this.NFC_PWM_DeviceType_TB.Size = new System.Drawing.Size(260, 22);
            this.NFC_PWM_DeviceType_TB.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(20, 129);
            this.label45.Name = "label45";
            this.label45.TabIndex = 5;
            this.label45.Text = "Driver sub type";
            // 
            // NFC_PWM_DriverSubtype_TB
            // 
            this.NFC_PWM_DriverSubtype_TB.Location = new System.Drawing.Point(210, 126);
            this.NFC_PWM_DriverSubtype_TB.Name = "NFC_PWM_DriverSubtype_TB";
            this.NFC_PWM_DriverSubtype_TB.Size = new System.Drawing.Size(260, 22);
            this.NFC_PWM_DriverSubtype_TB.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 157);
            this.label5.Name = "label5";
            this.label5.TabIndex = 7;
            this.label5.Text = "EEPROM version";
            // 
            // EEPROM_Version_TB
            // 
            this.EEPROM_Version_TB.Location = new System.Drawing.Point(210, 154);
            this.EEPROM_Version_TB.Name = "EEPROM_Version_TB";
            this.EEPROM_Version_TB.Size = new System.Drawing.Size(260, 22);
            this.EEPROM_Version_TB.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 185);
            this.label2.Name = "label2";
            this.label2.TabIndex = 9;
            this.label2.Text = "Hardware version";
            // 
            // HWVersion_TB
            // 
            this.HWVersion_TB.Location = new System.Drawing.Point(210, 182);
            this.HWVersion_TB.Name = "HWVersion_TB";
            this.HWVersion_TB.Size = new System.Drawing.Size(260, 22);
            this.HWVersion_TB.TabIndex = 10;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 213);
            this.label46.Name = "label46";
            this.label46.TabIndex = 11;
            this.label46.Text = "Min current";
            // 
            // NFC_PWM_MinCurrent_TB
            // 
            this.NFC_PWM_MinCurrent_TB.Location = new System.Drawing.Point(210, 210);
            this.NFC_PWM_MinCurrent_TB.Name = "NFC_PWM_MinCurrent_TB";
            this.NFC_PWM_MinCurrent_TB.Size = new System.Drawing.Size(260, 22);
            this.NFC_PWM_MinCurrent_TB.TabIndex = 12;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 241);
            this.label47.Name = "label47";
            this.label47.TabIndex = 13;
            this.label47.Text = "Max current";
            // 
            // NFC_PWM_MaxCurrent_TB
            // 
            this.NFC_PWM_MaxCurrent_TB.Location = new System.Drawing.Point(210, 238);
            this.NFC_PWM_MaxCurrent_TB.Name = "NFC_PWM_MaxCurrent_TB";
            this.NFC_PWM_MaxCurrent_TB.Size = new System.Drawing.Size(260, 22);
            this.NFC_PWM_MaxCurrent_TB.TabIndex = 14;
            // 
            // NFC_PWM_right_panel
            // 
            this.NFC_PWM_right_panel.Controls.Add(this.label30);
            this.NFC_PWM_right_panel.Controls.Add(this.label29);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_AOC);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_AOC_unit_label);
            this.NFC_PWM_right_panel.Controls.Add(this.label4);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_Percentage);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_Percentage_label);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_Min_label);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_Min_unit_label);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_AOC_trackBar);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_Max_label);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_Max_unit_label);
            this.NFC_PWM_right_panel.Controls.Add(this.label76);
            this.NFC_PWM_right_panel.Controls.Add(this.TB_NFC_PWM_XML);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_ReadAOC_BT);
            this.NFC_PWM_right_panel.Controls.Add(this.NFC_PWM_WriteAOC_BT);
            this.NFC_PWM_right_panel.Controls.Add(this.CB_NFC_PWM_Repeat);
            this.NFC_PWM_right_panel.Location = new System.Drawing.Point(500, 0);
            this.NFC_PWM_right_panel.Name = "NFC_PWM_right_panel";
            this.NFC_PWM_right_panel.Size = new System.Drawing.Size(600, 500);
            this.NFC_PWM_right_panel.TabIndex = 5;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(16, 14);
            this.label30.Name = "label30";
            this.label30.TabIndex = 0;
            this.label30.Text = "";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 44);
            this.label29.Name = "label29";
            this.label29.TabIndex = 1;
            this.label29.Text = "AOC";
            // 
            // NFC_PWM_AOC
            // 
            this.NFC_PWM_AOC.Location = new System.Drawing.Point(120, 41);
            this.NFC_PWM_AOC.Name = "NFC_PWM_AOC";
            this.NFC_PWM_AOC.Size = new System.Drawing.Size(100, 22);
            this.NFC_PWM_AOC.TabIndex = 2;
            this.NFC_PWM_AOC.Text = "100";
            this.NFC_PWM_AOC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NFC_PWM_AOC_KeyPress);
            this.NFC_PWM_AOC.Leave += new System.EventHandler(this.NFC_PWM_AOC_Leave);
            // 
            // NFC_PWM_AOC_unit_label
            // 
            this.NFC_PWM_AOC_unit_label.AutoSize = true;
            this.NFC_PWM_AOC_unit_label.Location = new System.Drawing.Point(226, 44);
            this.NFC_PWM_AOC_unit_label.Name = "NFC_PWM_AOC_unit_label";
            this.NFC_PWM_AOC_unit_label.TabIndex = 3;
            this.NFC_PWM_AOC_unit_label.Text = "%";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 74);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "Percentage";
            // 
            // NFC_PWM_Percentage
            // 
            this.NFC_PWM_Percentage.Location = new System.Drawing.Point(120, 71);
            this.NFC_PWM_Percentage.Name = "NFC_PWM_Percentage";
            this.NFC_PWM_Percentage.Size = new System.Drawing.Size(100, 22);
            this.NFC_PWM_Percentage.TabIndex = 5;
            this.NFC_PWM_Percentage.Text = "100";
            this.NFC_PWM_Percentage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NFC_PWM_Percentage_KeyPress);
            this.NFC_PWM_Percentage.Leave += new System.EventHandler(this.NFC_PWM_Percentage_Leave);
            // 
            // NFC_PWM_Percentage_label
            // 
            this.NFC_PWM_Percentage_label.AutoSize = true;
            this.NFC_PWM_Percentage_label.Location = new System.Drawing.Point(226, 74);
            this.NFC_PWM_Percentage_label.Name = "NFC_PWM_Percentage_label";
            this.NFC_PWM_Percentage_label.TabIndex = 6;
            this.NFC_PWM_Percentage_label.Text = "%";
            // 
            // NFC_PWM_Min_label
            // 
            this.NFC_PWM_Min_label.Location = new System.Drawing.Point(12, 122);
            this.NFC_PWM_Min_label.Name = "NFC_PWM_Min_label";
            this.NFC_PWM_Min_label.Size = new System.Drawing.Size(50, 20);
            this.NFC_PWM_Min_label.TabIndex = 7;
            this.NFC_PWM_Min_label.Text = "1";
            this.NFC_PWM_Min_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NFC_PWM_Min_unit_label
            // 
            this.NFC_PWM_Min_unit_label.AutoSize = true;
            this.NFC_PWM_Min_unit_label.Location = new System.Drawing.Point(64, 124);
            this.NFC_PWM_Min_unit_label.Name = "NFC_PWM_Min_unit_label";
            this.NFC_PWM_Min_unit_label.TabIndex = 8;
            this.NFC_PWM_Min_unit_label.Text = "%";
            // 
            // NFC_PWM_AOC_trackBar
            // 
            this.NFC_PWM_AOC_trackBar.Location = new System.Drawing.Point(100, 110);
            this.NFC_PWM_AOC_trackBar.Maximum = 100;
            this.NFC_PWM_AOC_trackBar.Minimum = 1;
            this.NFC_PWM_AOC_trackBar.Name = "NFC_PWM_AOC_trackBar";
            this.NFC_PWM_AOC_trackBar.Size = new System.Drawing.Size(340, 45);
            this.NFC_PWM_AOC_trackBar.TabIndex = 9;
            this.NFC_PWM_AOC_trackBar.TickFrequency = 10;
            this.NFC_PWM_AOC_trackBar.Value = 100;
            this.NFC_PWM_AOC_trackBar.Scroll += new System.EventHandler(this.NFC_PWM_AOC_trackBar_Scroll);
            // 
            // NFC_PWM_Max_label
            // 
            this.NFC_PWM_Max_label.Location = new System.Drawing.Point(444, 122);
            this.NFC_PWM_Max_label.Name = "NFC_PWM_Max_label";
            this.NFC_PWM_Max_label.Size = new System.Drawing.Size(50, 20);
            this.NFC_PWM_Max_label.TabIndex = 10;
            this.NFC_PWM_Max_label.Text = "100";
            this.NFC_PWM_Max_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NFC_PWM_Max_unit_label
            // 
            this.NFC_PWM_Max_unit_label.AutoSize = true;
            this.NFC_PWM_Max_unit_label.Location = new System.Drawing.Point(496, 124);
            this.NFC_PWM_Max_unit_label.Name = "NFC_PWM_Max_unit_label";
            this.NFC_PWM_Max_unit_label.TabIndex = 11;
            this.NFC_PWM_Max_unit_label.Text = "%";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(16, 124);
            this.label76.Name = "label76";
            this.label76.TabIndex = 12;
            this.label76.Text = "XML file";
            // 
            // TB_NFC_PWM_XML
            // 
            this.TB_NFC_PWM_XML.Location = new System.Drawing.Point(100, 121);
            this.TB_NFC_PWM_XML.Name = "TB_NFC_PWM_XML";
            this.TB_NFC_PWM_XML.Size = new System.Drawing.Size(430, 22);
            this.TB_NFC_PWM_XML.TabIndex = 13;
            this.TB_NFC_PWM_XML.Click += new System.EventHandler(this.TB_NFC_PWM_XML_Click);
            // 
            // NFC_PWM_ReadAOC_BT
            // 
            this.NFC_PWM_ReadAOC_BT.Location = new System.Drawing.Point(16, 180);
            this.NFC_PWM_ReadAOC_BT.Name = "NFC_PWM_ReadAOC_BT";
            this.NFC_PWM_ReadAOC_BT.Size = new System.Drawing.Size(120, 40);
            this.NFC_PWM_ReadAOC_BT.TabIndex = 14;
            this.NFC_PWM_ReadAOC_BT.Text = "Read";
            this.NFC_PWM_ReadAOC_BT.UseVisualStyleBackColor = true;
            this.NFC_PWM_ReadAOC_BT.Click += new System.EventHandler(this.NFC_PWM_ReadAOC_BT_Click);
            // 
            // NFC_PWM_WriteAOC_BT
            // 
            this.NFC_PWM_WriteAOC_BT.Location = new System.Drawing.Point(150, 180);
            this.NFC_PWM_WriteAOC_BT.Name = "NFC_PWM_WriteAOC_BT";
            this.NFC_PWM_WriteAOC_BT.Size = new System.Drawing.Size(120, 40);
            this.NFC_PWM_WriteAOC_BT.TabIndex = 15;
            this.NFC_PWM_WriteAOC_BT.Text = "Write";
            this.NFC_PWM_WriteAOC_BT.UseVisualStyleBackColor = true;
            this.NFC_PWM_WriteAOC_BT.Click += new System.EventHandler(this.NFC_PWM_WriteAOC_BT_Click);
            // 
            // CB_NFC_PWM_Repeat
            // 
            this.CB_NFC_PWM_Repeat.AutoSize = true;
            this.CB_NFC_PWM_Repeat.Location = new System.Drawing.Point(290, 190);
            this.CB_NFC_PWM_Repeat.Name = "CB_NFC_PWM_Repeat";
            this.CB_NFC_PWM_Repeat.TabIndex = 16;
            this.CB_NFC_PWM_Repeat.Text = "Repeat";
            this.CB_NFC_PWM_Repeat.UseVisualStyleBackColor = true;
            this.CB_NFC_PWM_Repeat.CheckedChanged += new System.EventHandler(this.CB_NFC_PWM_Repeat_CheckedChanged);
            // 
            // DALI_NFC_left_panel
            // 
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_Scan_BT);
            this.DALI_NFC_left_panel.Controls.Add(this.label32);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_driver_name_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label33);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_driver_type_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label34);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_driver_subtype_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label35);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_Firmware_version_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label36);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_Firmware_revision_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label37);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_HW_version_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label38);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_PSN_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label39);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_MIN_AOC_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label40);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_MAX_AOC_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label41);
            this.DALI_NFC_left_panel.Controls.Add(this.DALI_NFC_MIN_VOT_TB);
            this.DALI_NFC_left_panel.Controls.Add(this.label42);
            this.DALI_NFC_left_panel.Controls.Add(this.label43);
            this.DALI_NFC_left_panel.Controls.Add(this.label44);
            this.DALI_NFC_left_panel.Location = new System.Drawing.Point(0, 0);
            this.DALI_NFC_left_panel.Name = "DALI_NFC_left_panel";
            this.DALI_NFC_left_panel.Size = new System.Drawing.Size(500, 500);
            this.DALI_NFC_left_panel.TabIndex = 6;
            // 
            // DALI_NFC_Scan_BT
            // 
            this.DALI_NFC_Scan_BT.Location = new System.Drawing.Point(20, 10);
            this.DALI_NFC_Scan_BT.Name = "DALI_NFC_Scan_BT";
            this.DALI_NFC_Scan_BT.Size = new System.Drawing.Size(200, 40);
            this.DALI_NFC_Scan_BT.TabIndex = 0;
            this.DALI_NFC_Scan_BT.Text = "Scan";
            this.DALI_NFC_Scan_BT.UseVisualStyleBackColor = true;
            this.DALI_NFC_Scan_BT.Click += new System.EventHandler(this.DALI_NFC_Scan_BT_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 73);
            this.label32.Name = "label32";
            this.label32.TabIndex = 1;
            this.label32.Text = "Driver name";
            // 
            // DALI_NFC_driver_name_TB
            // 
            this.DALI_NFC_driver_name_TB.Location = new System.Drawing.Point(210, 70);
            this.DALI_NFC_driver_name_TB.Name = "DALI_NFC_driver_name_TB";
            this.DALI_NFC_driver_name_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_driver_name_TB.TabIndex = 2;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(20, 101);
            this.label33.Name = "label33";
            this.label33.TabIndex = 3;
            this.label33.Text = "Driver type";
            // 
            // DALI_NFC_driver_type_TB
            // 
            this.DALI_NFC_driver_type_TB.Location = new System.Drawing.Point(210, 98);
            this.DALI_NFC_driver_type_TB.Name = "DALI_NFC_driver_type_TB";
            this.DALI_NFC_driver_type_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_driver_type_TB.TabIndex = 4;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(20, 129);
            this.label34.Name = "label34";
            this.label34.TabIndex = 5;
            this.label34.Text = "Driver sub type";
            // 
            // DALI_NFC_driver_subtype_TB
            // 
            this.DALI_NFC_driver_subtype_TB.Location = new System.Drawing.Point(210, 126);
            this.DALI_NFC_driver_subtype_TB.Name = "DALI_NFC_driver_subtype_TB";
            this.DALI_NFC_driver_subtype_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_driver_subtype_TB.TabIndex = 6;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(20, 157);
            this.label35.Name = "label35";
            this.label35.TabIndex = 7;
            this.label35.Text = "Firmware version";
            // 
            // DALI_NFC_Firmware_version_TB
            // 
            this.DALI_NFC_Firmware_version_TB.Location = new System.Drawing.Point(210, 154);
            this.DALI_NFC_Firmware_version_TB.Name = "DALI_NFC_Firmware_version_TB";
            this.DALI_NFC_Firmware_version_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_Firmware_version_TB.TabIndex = 8;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(20, 185);
            this.label36.Name = "label36";
            this.label36.TabIndex = 9;
            this.label36.Text = "Firmware revision";
            // 
            // DALI_NFC_Firmware_revision_TB
            // 
            this.DALI_NFC_Firmware_revision_TB.Location = new System.Drawing.Point(210, 182);
            this.DALI_NFC_Firmware_revision_TB.Name = "DALI_NFC_Firmware_revision_TB";
            this.DALI_NFC_Firmware_revision_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_Firmware_revision_TB.TabIndex = 10;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 213);
            this.label37.Name = "label37";
            this.label37.TabIndex = 11;
            this.label37.Text = "Hardware version";
            // 
            // DALI_NFC_HW_version_TB
            // 
            this.DALI_NFC_HW_version_TB.Location = new System.Drawing.Point(210, 210);
            this.DALI_NFC_HW_version_TB.Name = "DALI_NFC_HW_version_TB";
            this.DALI_NFC_HW_version_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_HW_version_TB.TabIndex = 12;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(20, 241);
            this.label38.Name = "label38";
            this.label38.TabIndex = 13;
            this.label38.Text = "Product NC";
            // 
            // DALI_NFC_PSN_TB
            // 
            this.DALI_NFC_PSN_TB.Location = new System.Drawing.Point(210, 238);
            this.DALI_NFC_PSN_TB.Name = "DALI_NFC_PSN_TB";
            this.DALI_NFC_PSN_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_PSN_TB.TabIndex = 14;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(20, 269);
            this.label39.Name = "label39";
            this.label39.TabIndex = 15;
            this.label39.Text = "Min nominal current";
            // 
            // DALI_NFC_MIN_AOC_TB
            // 
            this.DALI_NFC_MIN_AOC_TB.Location = new System.Drawing.Point(210, 266);
            this.DALI_NFC_MIN_AOC_TB.Name = "DALI_NFC_MIN_AOC_TB";
            this.DALI_NFC_MIN_AOC_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_MIN_AOC_TB.TabIndex = 16;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(20, 297);
            this.label40.Name = "label40";
            this.label40.TabIndex = 17;
            this.label40.Text = "Max nominal current";
            // 
            // DALI_NFC_MAX_AOC_TB
            // 
            this.DALI_NFC_MAX_AOC_TB.Location = new System.Drawing.Point(210, 294);
            this.DALI_NFC_MAX_AOC_TB.Name = "DALI_NFC_MAX_AOC_TB";
            this.DALI_NFC_MAX_AOC_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_MAX_AOC_TB.TabIndex = 18;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(20, 325);
            this.label41.Name = "label41";
            this.label41.TabIndex = 19;
            this.label41.Text = "Max LED voltage";
            // 
            // DALI_NFC_MIN_VOT_TB
            // 
            this.DALI_NFC_MIN_VOT_TB.Location = new System.Drawing.Point(210, 322);
            this.DALI_NFC_MIN_VOT_TB.Name = "DALI_NFC_MIN_VOT_TB";
            this.DALI_NFC_MIN_VOT_TB.Size = new System.Drawing.Size(240, 22);
            this.DALI_NFC_MIN_VOT_TB.TabIndex = 20;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(456, 269);
            this.label42.Name = "label42";
            this.label42.TabIndex = 21;
            this.label42.Text = "mA";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(456, 297);
            this.label43.Name = "label43";
            this.label43.TabIndex = 22;
            this.label43.Text = "mA";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(456, 325);
            this.label44.Name = "label44";
            this.label44.TabIndex = 23;
            this.label44.Text = "V";
            // 
            // DALI_NFC_right_panel
            // 
            this.DALI_NFC_right_panel.Controls.Add(this.tabControl2);
            this.DALI_NFC_right_panel.Location = new System.Drawing.Point(500, 0);
            this.DALI_NFC_right_panel.Name = "DALI_NFC_right_panel";
            this.DALI_NFC_right_panel.Size = new System.Drawing.Size(600, 500);
            this.DALI_NFC_right_panel.TabIndex = 7;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(600, 500);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label59);
            this.tabPage4.Controls.Add(this.label51);
            this.tabPage4.Controls.Add(this.DALI_AOC_value);
            this.tabPage4.Controls.Add(this.label54);
            this.tabPage4.Controls.Add(this.DALI_AOC_Min_label);
            this.tabPage4.Controls.Add(this.label50);
            this.tabPage4.Controls.Add(this.DALI_AOC_Tracker);
            this.tabPage4.Controls.Add(this.DALI_AOC_Max_label);
            this.tabPage4.Controls.Add(this.label49);
            this.tabPage4.Controls.Add(this.label77);
            this.tabPage4.Controls.Add(this.TB_DALI_XML);
            this.tabPage4.Controls.Add(this.DALI_Read_AOC_BT);
            this.tabPage4.Controls.Add(this.DALI_Write_AOC_BT);
            this.tabPage4.Controls.Add(this.DALI_AOC_CB);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(592, 471);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "AOC";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(16, 44);
            this.label59.Name = "label59";
            this.label59.TabIndex = 0;
            this.label59.Text = "";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(16, 74);
            this.label51.Name = "label51";
            this.label51.TabIndex = 1;
            this.label51.Text = "AOC";
            // 
            // DALI_AOC_value
            // 
            this.DALI_AOC_value.Location = new System.Drawing.Point(100, 71);
            this.DALI_AOC_value.Name = "DALI_AOC_value";
            this.DALI_AOC_value.Size = new System.Drawing.Size(100, 22);
            this.DALI_AOC_value.TabIndex = 2;
            this.DALI_AOC_value.Text = "0";
            this.DALI_AOC_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DALI_AOC_value_KeyPress);
            this.DALI_AOC_value.Leave += new System.EventHandler(this.DALI_AOC_value_Leave);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(206, 74);
            this.label54.Name = "label54";
            this.label54.TabIndex = 3;
            this.label54.Text = "mA";
            // 
            // DALI_AOC_Min_label
            // 
            this.DALI_AOC_Min_label.Location = new System.Drawing.Point(12, 122);
            this.DALI_AOC_Min_label.Name = "DALI_AOC_Min_label";
            this.DALI_AOC_Min_label.Size = new System.Drawing.Size(50, 20);
            this.DALI_AOC_Min_label.TabIndex = 4;
            this.DALI_AOC_Min_label.Text = "0";
            this.DALI_AOC_Min_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(64, 124);
            this.label50.Name = "label50";
            this.label50.TabIndex = 5;
            this.label50.Text = "mA";
            // 
            // DALI_AOC_Tracker
            // 
            this.DALI_AOC_Tracker.Location = new System.Drawing.Point(100, 110);
            this.DALI_AOC_Tracker.Maximum = 1000;
            this.DALI_AOC_Tracker.Name = "DALI_AOC_Tracker";
            this.DALI_AOC_Tracker.Size = new System.Drawing.Size(340, 45);
            this.DALI_AOC_Tracker.TabIndex = 6;
            this.DALI_AOC_Tracker.TickFrequency = 50;
            this.DALI_AOC_Tracker.Scroll += new System.EventHandler(this.DALI_AOC_Tracker_Scroll);
            // 
            // DALI_AOC_Max_label
            // 
            this.DALI_AOC_Max_label.Location = new System.Drawing.Point(444, 122);
            this.DALI_AOC_Max_label.Name = "DALI_AOC_Max_label";
            this.DALI_AOC_Max_label.Size = new System.Drawing.Size(50, 20);
            this.DALI_AOC_Max_label.TabIndex = 7;
            this.DALI_AOC_Max_label.Text = "1000";
            this.DALI_AOC_Max_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(496, 124);
            this.label49.Name = "label49";
            this.label49.TabIndex = 8;
            this.label49.Text = "mA";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(16, 124);
            this.label77.Name = "label77";
            this.label77.TabIndex = 9;
            this.label77.Text = "XML file";
            // 
            // TB_DALI_XML
            // 
            this.TB_DALI_XML.Location = new System.Drawing.Point(100, 121);
            this.TB_DALI_XML.Name = "TB_DALI_XML";
            this.TB_DALI_XML.Size = new System.Drawing.Size(430, 22);
            this.TB_DALI_XML.TabIndex = 10;
            this.TB_DALI_XML.Click += new System.EventHandler(this.TB_DALI_XML_Click);
            // 
            // DALI_Read_AOC_BT
            // 
            this.DALI_Read_AOC_BT.Location = new System.Drawing.Point(16, 180);
            this.DALI_Read_AOC_BT.Name = "DALI_Read_AOC_BT";
            this.DALI_Read_AOC_BT.Size = new System.Drawing.Size(120, 40);
            this.DALI_Read_AOC_BT.TabIndex = 11;
            this.DALI_Read_AOC_BT.Text = "Read";
            this.DALI_Read_AOC_BT.UseVisualStyleBackColor = true;
            this.DALI_Read_AOC_BT.Click += new System.EventHandler(this.DALI_Read_AOC_BT_Click);
            // 
            // DALI_Write_AOC_BT
            // 
            this.DALI_Write_AOC_BT.Location = new System.Drawing.Point(150, 180);
            this.DALI_Write_AOC_BT.Name = "DALI_Write_AOC_BT";
            this.DALI_Write_AOC_BT.Size = new System.Drawing.Size(120, 40);
            this.DALI_Write_AOC_BT.TabIndex = 12;
            this.DALI_Write_AOC_BT.Text = "Write";
            this.DALI_Write_AOC_BT.UseVisualStyleBackColor = true;
            this.DALI_Write_AOC_BT.Click += new System.EventHandler(this.DALI_Write_AOC_BT_Click);
            // 
            // DALI_AOC_CB
            // 
            this.DALI_AOC_CB.AutoSize = true;
            this.DALI_AOC_CB.Location = new System.Drawing.Point(290, 190);
            this.DALI_AOC_CB.Name = "DALI_AOC_CB";
            this.DALI_AOC_CB.TabIndex = 13;
            this.DALI_AOC_CB.Text = "Repeat";
            this.DALI_AOC_CB.UseVisualStyleBackColor = true;
            this.DALI_AOC_CB.CheckedChanged += new System.EventHandler(this.DALI_AOC_CB_CheckedChanged);
            // 
            // listViewLog
            // 
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader8,
            this.columnHeader1});
            this.listViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.HideSelection = false;
            this.listViewLog.Location = new System.Drawing.Point(0, 0);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(1100, 224);
            this.listViewLog.TabIndex = 0;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            this.listViewLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewLog_MouseDown);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Time";
            this.columnHeader5.Width = 160;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Message";
            this.columnHeader8.Width = 600;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Status";
            this.columnHeader1.Width = 200;
            // 
            // ListviewClearCMS
            // 
            this.ListviewClearCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearLogItem});
            this.ListviewClearCMS.Name = "ListviewClearCMS";
            this.ListviewClearCMS.Size = new System.Drawing.Size(140, 28);
            // 
            // ClearLogItem
            // 
            this.ClearLogItem.Name = "ClearLogItem";
            this.ClearLogItem.Size = new System.Drawing.Size(220, 26);
            this.ClearLogItem.Text = "Clear log";
            this.ClearLogItem.Click += new System.EventHandler(this.ClearLogItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "XML files (*.xml)|*.xml";
            // 
            // IxrenoDriverAPPFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 784);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "IxrenoDriverAPPFrom";
            this.Text = "LantaTo";
            this.Load += new System.EventHandler(this.IxrenoDriverAPPFrom_Load);
            this.Resize += new System.EventHandler(this.IxrenoDriverAPPFrom_Resize);
            this.ListviewClearCMS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DALI_AOC_Tracker)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.DALI_NFC_right_panel.ResumeLayout(false);
            this.DALI_NFC_left_panel.ResumeLayout(false);
            this.DALI_NFC_left_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NFC_PWM_AOC_trackBar)).EndInit();
            this.NFC_PWM_right_panel.ResumeLayout(false);
            this.NFC_PWM_right_panel.PerformLayout();
            this.NFC_PWM_left_panel.ResumeLayout(false);
            this.NFC_PWM_left_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZTVtrackBar)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AOCtrackBar)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.MCU_NFC_right_panel.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.MCU_NFC_left_panel.ResumeLayout(false);
            this.Empty_right_panel.ResumeLayout(false);
            this.Empty_left_panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripMenuItem driverTypeSelectionToolStripMenuItem;
    }
}
