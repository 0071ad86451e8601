/*
 * Reads and writes settings of a DALI driver through an NFC reader in 4-byte tag blocks, and
 * mirrors them in the form's controls. DALI_ReadDeviceInfo fills the identity fields and the
 * nominal current limits that bound the AOC slider and its min and max labels.
 * DALI_ReadDCStartAddress supplies the byte address of the AOC value, which the AOC read and write
 * methods turn into a block index. The read and write buttons either act once or start a timer
 * whose handler posts a read or a write to the UI thread; a flag that the buttons set decides
 * which. Menu handlers switch between slider entry and XML entry, and the XML pickers store the
 * last folder used in a config file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using System.Xml;

namespace LantaTo
{
    public partial class IxrenoDriverAPPFrom : Form
	{
        /// <summary>
        /// Dali operate function
        /// </summary>
        #region Dali operate function

        public void DALI_NFC_ReadFeatureCapability()
        {
            // Reads the capability area from block 7 onward into byteDataAll, four bytes per
            // block, and then uses only its first byte as a set of feature flags.
            UInt32 uiBlock, uiData, uiAddrAll = 0;
            byte[] aucData = new byte[4];
            bool bStatusReadBlock = false;
            byte[] byteDataAll = new byte[32];

            // byteDataAll holds 32 bytes, so the size of stCapabilityOption must round up to at
            // most eight blocks, or the copy below runs past its end.
            for (uiBlock = 7; uiBlock < 7 + SizeCalculate4Bytes(((UInt16)Marshal.SizeOf(stCapabilityOption))); uiBlock++)
            {
                // A failed block read logs the failure and returns at once, so the feature tab is
                // left as it was.
                bStatusReadBlock = ReadBlock((int)(uiBlock), out aucData);
                if (!bStatusReadBlock)
                {
                    UpdateLog("Read feature capbility failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                for (uiData = 0; uiData < 4; uiData++)
                {
                    byteDataAll[uiAddrAll + uiData] = aucData[uiData];
                }
                // The offset moves one block per pass: block 7 lands in bytes 0-3, block 8 in
                // bytes 4-7, and so on.
                uiAddrAll = uiAddrAll + 0x4;
                Delay1(1);
            }

            stCapabilityOption.ubByte1 = byteDataAll[0];
            // Bit 0 set attaches tabPage4 to tabControl2, which shows that page; a flag byte of
            // 0x03 qualifies. With bit 0 clear, nothing here changes the tab control.
            if((stCapabilityOption.ubByte1 & 0x01) == 0x01)
            {
                tabPage4.Parent = tabControl2;
            }            
        }

        /// <summary>
        /// Reads the address table from block 15 and keeps its first two bytes, big-endian, as
        /// NFC_ADDR_DC_AOC. DALI_UpdateReadAOC and DALI_UpdateWriteAOC divide that byte address by
        /// four to find their block, so it has to be read before them.
        /// </summary>
        public void DALI_ReadDCStartAddress()
        {
            UInt32 uiBlock, uiData, uiAddrAll = 0;
            byte[] aucData = new byte[4];
            bool bStatusReadBlock = false;
            // Six blocks of four bytes. The loop copies one whole block per pass, so the table
            // size must come to at most six blocks.
            byte[] byteDataAll = new byte[6 * 4];

            for (uiBlock = 15; uiBlock < 15 + SizeCalculate4Bytes(((UInt16)Marshal.SizeOf(stAddressTable))); uiBlock++)
            {
                bStatusReadBlock = ReadBlock((int)uiBlock, out aucData);
                if (!bStatusReadBlock)
                {
                    UpdateLog("Read DC start address failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                for (uiData = 0; uiData < 0x4; uiData++)
                {
                    byteDataAll[uiAddrAll + uiData] = aucData[uiData];
                }
                uiAddrAll = uiAddrAll + 0x4;
                Delay1(1);
            }
            // Example: bytes 0x00 and 0x40 give address 64, which the AOC methods turn into block
            // 16.
            NFC_ADDR_DC_AOC = Convert.ToUInt16((byteDataAll[0] << 8) | (byteDataAll[1]));
        }

        /// <summary>
        /// Reads the identity area from blocks 1-4 and the nominal limits from blocks 5-6, then
        /// shows them and sets the AOC slider range. Any failed read returns before a single
        /// control is changed.
        /// </summary>
        private void DALI_ReadDeviceInfo()
        {
            bool bStatusReadBlock = false;

            uint uiBlock, uiData, uiAddrAll = 0;
            byte[] aucData = new byte[4];
            byte[] byteDataInfo = new byte[4 * 4];
            // Blocks 5 and 6 fill only the first eight bytes of this buffer, and all three limits
            // lie within them.
            byte[] byteDataProperty = new byte[4 * 4];

            for (uiBlock = 1; uiBlock < 5; uiBlock++)
            {
                bStatusReadBlock = ReadBlock((int)uiBlock, out aucData);
                if (!bStatusReadBlock)
                {
                    UpdateLog("Read failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                for (uiData = 0; uiData < 4; uiData++)
                {
                    byteDataInfo[uiAddrAll + uiData] = aucData[uiData];
                }
                uiAddrAll = uiAddrAll + 0x4;
                Delay1(1);                
            }
            // The offset is reset so that blocks 5 and 6 fill byteDataProperty from its start.
            uiAddrAll = 0x0;
            for (uiBlock = 5; uiBlock < 7; uiBlock++)
            {
                bStatusReadBlock = ReadBlock((int)uiBlock, out aucData);
                if (!bStatusReadBlock)
                {
                    UpdateLog("Read failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                for (uiData = 0; uiData < 4; uiData++)
                {
                    byteDataProperty[uiAddrAll + uiData] = aucData[uiData];
                }
                uiAddrAll = uiAddrAll + 0x4;
                Delay1(1);
            }

            // Identity layout used here: bytes 0-2 are the firmware version (major, minor, patch),
            // 3 the device type, 4 the sub type, 5-6 the firmware revision, 7-10 the PSN and 11-12
            // the hardware revision.
            stDCDevice.ubControlGearFirmwareVersionMajor = byteDataInfo[0];
            stDCDevice.ubControlGearFirmwareVersionMinor = byteDataInfo[1];
            stDCDevice.ubControlGearFirmwareVersionPatch = byteDataInfo[2];

            stDCDevice.ubDeviceType = byteDataInfo[3];
            stDCDevice.ubDeviceSubType = byteDataInfo[4];

            // Two-byte fields are big-endian: bytes 0x01 and 0x02 at offsets 5 and 6 give revision
            // 258.
            stDCDevice.usFirmwareRevision = Convert.ToUInt16(((byteDataInfo[5] << 8) | (byteDataInfo[6])));
            stDCDevice.usHardwareRevision = Convert.ToUInt16(((byteDataInfo[11] << 8) | (byteDataInfo[12])));
            
            DALI_NFC_driver_type_TB.Text = stDCDevice.ubDeviceType.ToString();
            DALI_NFC_driver_subtype_TB.Text = stDCDevice.ubDeviceSubType.ToString();
            DALI_NFC_HW_version_TB.Text = byteDataInfo[11].ToString() + " . " + byteDataInfo[12].ToString();
            // The PSN is shown from byte 10 down to byte 7, so bytes 1, 2, 3, 4 at offsets 7-10
            // display as 4 . 3 . 2 . 1.
            DALI_NFC_PSN_TB.Text = byteDataInfo[10].ToString() + " . " + byteDataInfo[9].ToString() + " . " + byteDataInfo[8].ToString() + " . " + byteDataInfo[7].ToString();
            DALI_NFC_Firmware_revision_TB.Text = stDCDevice.usFirmwareRevision.ToString();
            DALI_NFC_Firmware_version_TB.Text = stDCDevice.ubControlGearFirmwareVersionMajor.ToString() + " . " + stDCDevice.ubControlGearFirmwareVersionMinor.ToString() + " . " + stDCDevice.ubControlGearFirmwareVersionPatch.ToString();

            {
                // Each limit is a big-endian pair: 0x01 0xF4 in bytes 0-1 makes a minimum current
                // of 500.
                stAOCNorm.usMinimumNominalCurrent = Convert.ToUInt16((byteDataProperty[0] << 8) | (byteDataProperty[1]));
                stAOCNorm.usMaximumNominalCurrent = Convert.ToUInt16((byteDataProperty[2] << 8) | (byteDataProperty[3]));
                stAOCNorm.usMaximumLedVoltage = Convert.ToUInt16((byteDataProperty[4] << 8) | (byteDataProperty[5]));

                DALI_NFC_MIN_AOC_TB.Text = stAOCNorm.usMinimumNominalCurrent.ToString();
                DALI_NFC_MAX_AOC_TB.Text = stAOCNorm.usMaximumNominalCurrent.ToString();
                DALI_NFC_MIN_VOT_TB.Text = stAOCNorm.usMaximumLedVoltage.ToString();
                //Of AOCtrackbar
                DALI_AOC_Tracker.Maximum = stAOCNorm.usMaximumNominalCurrent;
                // DALI_AOC_Max_label and DALI_AOC_Min_label mirror the slider's maximum and
                // minimum. They are parsed later as the allowed range for XML values and typed
                // entries, so they must change together with the slider.
                DALI_AOC_Max_label.Text = stAOCNorm.usMaximumNominalCurrent.ToString();
                // Maximum is set before Minimum. The text box starts at the minimum until an AOC
                // read replaces it.
                DALI_AOC_Tracker.Minimum = stAOCNorm.usMinimumNominalCurrent;
                DALI_AOC_Min_label.Text = stAOCNorm.usMinimumNominalCurrent.ToString();
                DALI_AOC_value.Text = stAOCNorm.usMinimumNominalCurrent.ToString();
                // Integer division gives about twenty ticks. A maximum of 1050 gives a tick every
                // 52, and a maximum below 20 gives 0.
                DALI_AOC_Tracker.TickFrequency = DALI_AOC_Tracker.Maximum / 20;
            }

            UpdateLog("Read driver infomation !", ReadWriteStauts.None, false);            
        }

        //The thread of read AOC
        private void DALI_Read_AOC_BT_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes the repeat timer's handler post reads rather than writes.
            DALI_AOCRepeatReadWrite = false;
            {
                // With repeat checked, the timer does the reading; otherwise one read runs now.
                if (DALI_AOC_CB.Checked)
                {
                    DALI_RepeatDataUpdateTimer.Start();
                }
                else
                    DALI_UpdateReadAOC();
            }
        }

       
        //The thread of write AOC
        private void DALI_Write_AOC_BT_Click(object sender, EventArgs e)
        {
            bool bStatusReadBlock = false;
            byte[] aucData = new byte[4];
            {
                #region NFC reader is wrong
                // A null reader state ends the click before any XML or tag work is done.
                if (ConnectionConfig.ReaderState() == null)
                {
                    StatusNFCReader.Text = " | Reader status NOK |";
                    StatusTAG.Text = "Tag not found | ";
                    MessageBox.Show("Please connect USB Reader");

                    return;
                }
                #endregion
                // In XML mode the value comes from the chosen file, after its driver type, sub
                // type and range are checked. In slider mode the text box value is taken as is and
                // is bounded later in DALI_UpdateWriteAOC.
                if (!TSM_Slider.Checked)
                {
                    try
                    {
                        #region check xml file 

                        // Only an empty path, or one not ending in xml in any letter case, is
                        // rejected here. A missing or malformed file throws from Load and ends in
                        // the catch below.
                        if (TB_DALI_XML.Text == "" || !TB_DALI_XML.Text.ToLower().EndsWith("xml"))
                        {
                            MessageBox.Show("Please select a XML file!");
                            return;
                        }
                        #endregion
                        string file = TB_DALI_XML.Text;

                        XmlDocument doc = new XmlDocument();
                        doc.Load(file);
                        XmlElement root = doc.DocumentElement;

                        // A missing Driver_type, Driver_sub_type, AOC_value or AOC node makes
                        // SelectSingleNode return null, and the InnerText access then throws into
                        // the catch below.
                        string ProductIdentification = root.SelectSingleNode("Driver_type").InnerText;

                        //check the driver type
                        if (!(ProductIdentification.Equals("DALI-NFC", StringComparison.OrdinalIgnoreCase)))
                        {
                            UpdateLog("Driver type not match!", ReadWriteStauts.Failed, false);

                            return;
                        }
                        string DriverSubType = root.SelectSingleNode("Driver_sub_type").InnerText;

                        // The sub type is compared against a fresh read of block 2, not against
                        // the value held in stDCDevice.
                        bStatusReadBlock = ReadBlock(2, out aucData);
                        if (!bStatusReadBlock)
                        {
                            DALI_AOC_value.BackColor = Color.Red;
                            UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                            return;
                        }
                        // Block 2 holds bytes 4 to 7 of the identity area read in
                        // DALI_ReadDeviceInfo, so aucData[0] is the driver sub type. The XML text
                        // must equal its decimal form exactly, so "05" does not match 5.
                        if (!DriverSubType.Equals(aucData[0].ToString()))
                        {
                            UpdateLog("Driver sub type not match!", ReadWriteStauts.Failed, false);

                            return;
                        }

                        XmlNode xmlAOCValue = root.SelectSingleNode("AOC_value");
                        DALI_NFC_XML_AOC = xmlAOCValue.SelectSingleNode("AOC").InnerText;

                        // The XML value must be a whole number; int.Parse throws on text such as
                        // 350.5, which lands in the catch. Both bounds are inclusive: with labels
                        // 100 and 1050, 1050 passes and 1051 fails.
                        int AOCvalue = int.Parse(DALI_NFC_XML_AOC);
                        int min = int.Parse(DALI_AOC_Min_label.Text);
                        int max = int.Parse(DALI_AOC_Max_label.Text);

                        if (AOCvalue < min || AOCvalue > max)
                        {
                            UpdateLog("AOC in XML out of range !", ReadWriteStauts.Failed, false);

                            return;
                        }
                    }
                    catch (Exception v)
                    {
                        MessageBox.Show("Parse XML failed!" + v.ToString());
                        return;
                    }
                }
                else
                {
                    // DALI_NFC_XML_AOC carries the value to DALI_UpdateWriteAOC, which takes no
                    // parameters, whichever path filled it.
                    DALI_NFC_XML_AOC = DALI_AOC_value.Text;
                }

                // Setting the flag makes the repeat timer's handler post writes; the read button
                // clears it again.
                DALI_AOCRepeatReadWrite = true;

                // With repeat checked, the write is left to the timer; otherwise it runs once now.
                if (DALI_AOC_CB.Checked)
                {
                    DALI_RepeatDataUpdateTimer.Start();
                }
                else
                    DALI_UpdateWriteAOC();
            }           
        }

        /// <summary>
        /// Reads the AOC block or blocks at NFC_ADDR_DC_AOC and shows the two-byte big-endian
        /// value. It then moves the slider to that value, clamped to the slider's range, with a red
        /// box when the value is out of range.
        /// </summary>
        public void DALI_UpdateReadAOC()
        {
            UInt32 uiBlock, uiData, uiAddrAll = 0;

            bool bStatusReadBlock = false;

            byte[] aucData = new byte[4];
            // Sixteen bytes, so the AOC struct must come to at most four blocks.
            byte[] byteDataAoc = new byte[4 * 4];
            #region NFC reader is wrong
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");

                return;
            }
            #endregion

            // The byte address becomes a block index: address 64 gives block 16. Integer division
            // drops any remainder, so an address that is not a multiple of four maps to the block
            // containing it.
            for (uiBlock = NFC_ADDR_DC_AOC / 4u; uiBlock < (NFC_ADDR_DC_AOC / 4u + SizeCalculate4Bytes(((UInt16)Marshal.SizeOf(stAOCCurrent)))); uiBlock++)
            {
                bStatusReadBlock = ReadBlock((int)(uiBlock), out aucData);
                if (!bStatusReadBlock)
                {
                    UpdateLog("Read AOC failed !", ReadWriteStauts.Failed, true);
                    DALI_AOC_value.BackColor = Color.Red;

                    return;
                }
                for (uiData = 0; uiData < 0x4; uiData++)
                {
                    byteDataAoc[uiAddrAll + uiData] = aucData[uiData];
                }
                uiAddrAll = uiAddrAll + 0x4;
                Delay1(1);
            }
            // Only the first two bytes form the value: 0x02 0xBC reads as 700.
            stAOCCurrent.usAocCurrent = Convert.ToUInt16((byteDataAoc[0] << 8) | (byteDataAoc[1]));
            DALI_AOC_value.Text = stAOCCurrent.usAocCurrent.ToString();

            // TrackBar.Value throws if set outside Minimum to Maximum. An out-of-range reading
            // therefore pins the slider to the nearer bound, while the text box still shows the
            // raw value in red.
            if (stAOCCurrent.usAocCurrent > DALI_AOC_Tracker.Maximum)
            {
                DALI_AOC_Tracker.Value = DALI_AOC_Tracker.Maximum;
                DALI_AOC_value.BackColor = Color.Red;
                UpdateLog("Read AOC out of range!", ReadWriteStauts.Failed, true);
            }
            else if (stAOCCurrent.usAocCurrent < DALI_AOC_Tracker.Minimum)
            {
                DALI_AOC_Tracker.Value = DALI_AOC_Tracker.Minimum;
                DALI_AOC_value.BackColor = Color.Red;
                UpdateLog("Read AOC out of range!", ReadWriteStauts.Failed, true);
            }
            else
            {
                DALI_AOC_Tracker.Value = stAOCCurrent.usAocCurrent;
                DALI_AOC_value.BackColor = Color.Empty;
                UpdateLog("Read AOC success!", ReadWriteStauts.Success, true);
            }
            
        }

        /// <summary>
        /// Writes the AOC held in DALI_NFC_XML_AOC to the tag, then reads the first block back to
        /// confirm it. The value must lie within the nominal limits from DALI_ReadDeviceInfo, both
        /// bounds inclusive.
        /// </summary>
        public void DALI_UpdateWriteAOC()
        {
            UInt32 uiBlock;
            byte[] aucData = new byte[4];
            bool bStatusReadBlock = false;

            // The cast to int drops any fraction, so 700.9 is written as 700.
            int aoc = (int)(StrTofloat(DALI_NFC_XML_AOC));

            if ((aoc >= stAOCNorm.usMinimumNominalCurrent) && (aoc <= stAOCNorm.usMaximumNominalCurrent))
            {
                // Big-endian with two zero padding bytes: 700 is 0x02BC, giving 02 BC 00 00.
                aucData[1] = (byte)(aoc & 0xff);
                aucData[0] = (byte)(aoc >> 8);
                aucData[2] = 0;
                aucData[3] = 0;
                // The same four bytes go to every block the loop covers, and the first failed
                // write stops the rest.
                for (uiBlock = NFC_ADDR_DC_AOC / 4u; uiBlock < (NFC_ADDR_DC_AOC / 4u + SizeCalculate4Bytes(((UInt16)Marshal.SizeOf(stAOCCurrent)))); uiBlock++)
                {
                    bStatusReadBlock = WriteBlock((int)(uiBlock), aucData);
                    if (!bStatusReadBlock)
                    {
                        
                        DALI_AOC_value.BackColor = Color.Red;
                        UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);

                        return;
                    }
                    Delay1(1);
                }

                byte[] byteData = new byte[4];
                // Only the first two bytes of the first block are compared, which is where
                // DALI_UpdateReadAOC takes the value from.
                bStatusReadBlock = ReadBlock((int)(NFC_ADDR_DC_AOC / 4), out byteData);
                if (bStatusReadBlock)
                {
                    if ((aucData[0] == byteData[0]) && (aucData[1] == byteData[1]))
                    {
                        DALI_AOC_value.BackColor = Color.Empty;
                        UpdateLog("Write AOC success !", ReadWriteStauts.Success, true);
                    }
                    else
                    {
                        // On a mismatch the text box shows what the tag actually holds.
                        stAOCCurrent.usAocCurrent = Convert.ToUInt16((byteData[0] << 8) | (byteData[1]));
                        DALI_AOC_value.Text = stAOCCurrent.usAocCurrent.ToString();
                        DALI_AOC_value.BackColor = Color.Red;
                        UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);

                        return;
                    }
                }
                else
                {
                    DALI_AOC_value.BackColor = Color.Red;
                    UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                    return;
                }
            }
            else
            {
                // An out-of-range value only shows a message: no block is written and the log is
                // not updated.
                MessageBox.Show("\nAOC value is out of range!");
            }            
        }
        #endregion
        /// <summary>
        /// Any change to the repeat box stops the timer. Checking it again starts nothing until a
        /// read or write button is pressed.
        /// </summary>
        private void DALI_AOC_CB_CheckedChanged(object sender, EventArgs e)
        {
            DALI_RepeatDataUpdateTimer.Stop();
        }

        /// <summary>
        /// Lets only digits and backspace into the box, and applies the typed value when Enter is
        /// pressed.
        /// </summary>
        private void DALI_AOC_value_KeyPress(object sender, KeyPressEventArgs e)
        {
            int dali_aoc_value;
            int dali_aoc_min;
            int dali_aoc_max;
            // Enter is not a digit, so it is suppressed as well, but it still reaches the code
            // below.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            // Every key other than Enter stops here, so the slider follows typed text only on
            // Enter or when focus leaves the box.
            if (e.KeyChar != '\r')
            {
                return;
            }
            // Clamping to the label range keeps the TrackBar assignment within the bounds set
            // alongside these labels. An empty box takes the minimum.
            dali_aoc_value = (int)StrTofloat(DALI_AOC_value.Text);
            dali_aoc_min = int.Parse(DALI_AOC_Min_label.Text);
            dali_aoc_max = int.Parse(DALI_AOC_Max_label.Text);
            if (dali_aoc_value < dali_aoc_min)
            {
                dali_aoc_value = dali_aoc_min;
            }
            if (dali_aoc_value > dali_aoc_max)
            {
                dali_aoc_value = dali_aoc_max;
            }
            DALI_AOC_Tracker.Value = dali_aoc_value;
            DALI_AOC_value.Text = dali_aoc_value.ToString();
            DALI_AOC_value.BackColor = Color.Empty;
        }      

        /// <summary>
        /// On leaving the box, an out-of-range value is replaced in the text by the nearer slider
        /// bound, and the slider is not moved. An in-range value moves the slider to it.
        /// </summary>
        private void DALI_AOC_value_Leave(object sender, EventArgs e)
        {
            int value = (int)StrTofloat(DALI_AOC_value.Text);

            if (value > DALI_AOC_Tracker.Maximum)
            {
                DALI_AOC_value.Text = DALI_AOC_Tracker.Maximum.ToString();
            }
            else if(value < DALI_AOC_Tracker.Minimum)
            {
                DALI_AOC_value.Text = DALI_AOC_Tracker.Minimum.ToString();
            }
            else {
                DALI_AOC_Tracker.Value = (int)StrTofloat(DALI_AOC_value.Text);
            }
            DALI_AOC_value.BackColor = Color.Empty;
        }

        /// <summary>
        /// Keeps the text box equal to the slider and clears any red error colour.
        /// </summary>
        private void DALI_AOC_Tracker_Scroll(object sender, EventArgs e)
        {
                DALI_AOC_value.Text = DALI_AOC_Tracker.Value.ToString();
                DALI_AOC_value.BackColor = Color.Empty;
        }

        /// <summary>
        /// Runs on each timer tick. BeginInvoke queues the chosen delegate to the form's UI thread,
        /// where controls can be touched. The read delegate is posted when the flag is clear and
        /// the write delegate when it is set, and neither is posted while the repeat box is
        /// unchecked.
        /// </summary>
        public void DALIRepeatDataUpdate(Object source, ElapsedEventArgs e)
        {
            if(DALI_AOC_CB.Checked && !DALI_AOCRepeatReadWrite)
            {
                this.BeginInvoke(DALI_RepeatAOCReadUI);
            }
            if(DALI_AOC_CB.Checked && DALI_AOCRepeatReadWrite)
            {
                this.BeginInvoke(DALI_RepeatAOCWriteUI);
            }
           
        }

        /// <summary>
        /// Same scheme for the NFC-PWM panel, driven by CB_NFC_PWM_Repeat and
        /// NFCPWMAOCRepeatReadWrite.
        /// </summary>
        public void NFCPWMRepeatDataUpdate(Object source, ElapsedEventArgs e)
        {
            if (CB_NFC_PWM_Repeat.Checked && !NFCPWMAOCRepeatReadWrite)
            {
                this.BeginInvoke(NFC_PWM_RepeatAOCReadUI);
            }
            if (CB_NFC_PWM_Repeat.Checked && NFCPWMAOCRepeatReadWrite)
            {
                this.BeginInvoke(NFC_PWM_RepeatAOCWriteUI);
            }

        }

        /// <summary>
        /// The wav file is looked up in the application's startup folder. Load reads it
        /// synchronously, and Play then starts it without waiting for it to finish.
        /// </summary>
        private void makePassSound()
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();
            player.SoundLocation = Application.StartupPath + "\\Windows Balloon.wav";
            player.Load();
            player.Play();
        }
        private void makeFailSound()
        {
            System.Media.SoundPlayer player = new System.Media.SoundPlayer();
            player.SoundLocation = Application.StartupPath + "\\Windows Hardware Fail.wav";
            player.Load();
            player.Play();
        }              
        
        /// <summary>
        /// Switches four groups of controls to slider entry: the sliders, bound labels and units
        /// are shown, and the XML path boxes are hidden. The two menu items are kept mutually
        /// exclusive, and TSM_Slider.Checked is what DALI_Write_AOC_BT_Click tests to choose its
        /// value source.
        /// </summary>
        private void TSM_Slider_Click(object sender, EventArgs e)
        {
            TSM_XML.Checked = false;
            TSM_Slider.Checked = true;

            NFC_PWM_Min_label.Visible = true;
            NFC_PWM_Min_unit_label.Visible = true;
            NFC_PWM_AOC_trackBar.Visible = true;
            NFC_PWM_Max_label.Visible = true;
            NFC_PWM_Max_unit_label.Visible = true;
            label30.Text = "";
            label76.Visible = false;
            TB_NFC_PWM_XML.Visible = false;

            AOC_Min_label.Visible = true;            
            label14.Visible = true;
            AOCtrackBar.Visible = true;
            AOC_Max_label.Visible = true;
            label27.Visible = true;
            label55.Text = "";
            label31.Visible = false;
            TB_NFCA_AOC_XML.Visible = false;

            label56.Visible = true;
            ZTVtrackBar.Visible = true;
            label57.Visible = true;
            label58.Text = "";
            label48.Visible = false;
            TB_NFCA_ZTV_XML.Visible = false;

            DALI_AOC_Min_label.Visible = true;
            label50.Visible = true;
            DALI_AOC_Tracker.Visible = true;
            DALI_AOC_Max_label.Visible = true;
            label49.Visible = true;
            label59.Text = "";
            label77.Visible = false;
            TB_DALI_XML.Visible = false;
        }

        /// <summary>
        /// Mirror image of TSM_Slider_Click: hides the sliders and their bound labels, shows the
        /// XML path boxes and sets the result captions to Read result.
        /// </summary>
        private void TSM_XML_Click(object sender, EventArgs e)
        {
            TSM_XML.Checked = true;
            TSM_Slider.Checked = false;

            NFC_PWM_Min_label.Visible = false;
            NFC_PWM_Min_unit_label.Visible = false;
            NFC_PWM_AOC_trackBar.Visible = false;
            NFC_PWM_Max_label.Visible = false;
            NFC_PWM_Max_unit_label.Visible = false;
            label30.Text = "Read result";
            label76.Visible = true;
            TB_NFC_PWM_XML.Visible = true;

            AOC_Min_label.Visible = false;
            label14.Visible = false;
            AOCtrackBar.Visible = false;
            AOC_Max_label.Visible = false;
            label27.Visible = false;
            label55.Text = "Read result";
            label31.Visible = true;
            TB_NFCA_AOC_XML.Visible = true;

            label56.Visible = false;
            ZTVtrackBar.Visible = false;
            label57.Visible = false;
            label58.Text = "Read result";
            label48.Visible = true;
            TB_NFCA_ZTV_XML.Visible = true;

            DALI_AOC_Min_label.Visible = false;
            label50.Visible = false;
            DALI_AOC_Tracker.Visible = false;
            DALI_AOC_Max_label.Visible = false;
            label49.Visible = false;
            label59.Text = "Read result";
            label77.Visible = true;
            TB_DALI_XML.Visible = true;
        }

        /// <summary>
        /// Lets the user pick an XML file for the NFC-PWM panel. The dialog starts in the folder
        /// saved in Ixreno_config.xml, and the chosen folder is saved back.
        /// </summary>
        private void TB_NFC_PWM_XML_Click(object sender, EventArgs e)
        {
            // This is a relative name, so the config file is looked up in the process's current
            // directory. Load throws if the file is missing, and a missing XML_Address node throws
            // on InnerText.
            var AppConfigFile = "Ixreno_config.xml";
            #region Read last cfg file address from appconfig
            XmlDocument appdoc = new XmlDocument();
            appdoc.Load(AppConfigFile);
            XmlElement appConfigRoot = appdoc.DocumentElement;
            string LastXmlFolder = appConfigRoot.SelectSingleNode("XML_Address").InnerText;
            // A saved folder that no longer exists falls back to the root of drive C.
            if (!Directory.Exists(LastXmlFolder))
            {
                //set default path "c://"
                openFileDialog1.InitialDirectory = "C:\\";
            }
            else
            {
                openFileDialog1.InitialDirectory = LastXmlFolder;
            }

            #endregion  

            openFileDialog1.Title = "Please select a XML file";
            openFileDialog1.FileName = "";
            // FileName was cleared above, so a cancelled dialog leaves it empty and triggers the
            // message below.
            openFileDialog1.ShowDialog(this);
            TB_NFC_PWM_XML.Text = openFileDialog1.FileName;
            if (TB_NFC_PWM_XML.Text == "" || !TB_NFC_PWM_XML.Text.ToLower().EndsWith("xml"))
            {
                TB_NFC_PWM_XML.Text = "";
                MessageBox.Show("Please select a XML file!");
            }
            #region Save last cfg file address into appconfig
            // The folder is saved whenever the file exists, even if the extension check above
            // cleared the box.
            if (File.Exists(openFileDialog1.FileName))
            {
                string property = openFileDialog1.FileName;
                // Removing the file name leaves the folder with its trailing separator:
                // D:\cfg\a.xml becomes D:\cfg\.
                property = property.Replace(openFileDialog1.SafeFileName, "");
                appConfigRoot.SelectSingleNode("XML_Address").InnerText = property;
                appdoc.Save(AppConfigFile);
            }
            #endregion

        }


        /// <summary>
        /// Any change to this repeat box stops the NFC-PWM timer.
        /// </summary>
        private void CB_NFC_PWM_Repeat_CheckedChanged(object sender, EventArgs e)
        {
            NFC_PWM_RepeatDataUpdateTimer.Stop();
        }
        private void NFC_PWM_UpdateReadAOC()
        {
            NFC_PWM_ReadAOCValue();
        }
        /// <summary>
        /// The AOC value is written before the frequency.
        /// </summary>
        private void NFC_PWM_UpdateWriteAOC()
        {
            NFC_PWM_WriteAOCValue();
            NFC_PWM_WriteFrequency();
        }

        /// <summary>
        /// Same picker for the NFC AOC box, sharing openFileDialog1 and the saved XML_Address
        /// folder with the other pickers.
        /// </summary>
        private void TB_NFCA_AOC_XML_Click(object sender, EventArgs e)
        {
            var AppConfigFile = "Ixreno_config.xml";
            #region Read last cfg file address from appconfig
            XmlDocument appdoc = new XmlDocument();
            appdoc.Load(AppConfigFile);
            XmlElement appConfigRoot = appdoc.DocumentElement;
            string LastXmlFolder = appConfigRoot.SelectSingleNode("XML_Address").InnerText;
            if (!Directory.Exists(LastXmlFolder))
            {
                //set default path "c://"
                openFileDialog1.InitialDirectory = "C:\\";
            }
            else
            {
                openFileDialog1.InitialDirectory = LastXmlFolder;
            }

            #endregion  

            openFileDialog1.Title = "Please select a XML file";
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog(this);
            TB_NFCA_AOC_XML.Text = openFileDialog1.FileName;
            if (TB_NFCA_AOC_XML.Text == "" || !TB_NFCA_AOC_XML.Text.ToLower().EndsWith("xml"))
            {
                TB_NFCA_AOC_XML.Text = "";
                MessageBox.Show("Please select a XML file!");
            }
            #region Save last cfg file address into appconfig
            if (File.Exists(openFileDialog1.FileName))
            {
                string property = openFileDialog1.FileName;
                property = property.Replace(openFileDialog1.SafeFileName, "");
                appConfigRoot.SelectSingleNode("XML_Address").InnerText = property;
                appdoc.Save(AppConfigFile);
            }
            #endregion
        }

        /// <summary>
        /// Same picker for the ZTV box, with the same config file and folder handling.
        /// </summary>
        private void TB_NFCA_ZTV_XML_Click(object sender, EventArgs e)
        {
            var AppConfigFile = "Ixreno_config.xml";
            #region Read last cfg file address from appconfig
            XmlDocument appdoc = new XmlDocument();
            appdoc.Load(AppConfigFile);
            XmlElement appConfigRoot = appdoc.DocumentElement;
            string LastXmlFolder = appConfigRoot.SelectSingleNode("XML_Address").InnerText;
            if (!Directory.Exists(LastXmlFolder))
            {
                //set default path "c://"
                openFileDialog1.InitialDirectory = "C:\\";
            }
            else
            {
                openFileDialog1.InitialDirectory = LastXmlFolder;
            }
            #endregion 

            openFileDialog1.Title = "Please select a XML file";
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog(this);
            TB_NFCA_ZTV_XML.Text = openFileDialog1.FileName;
            if (TB_NFCA_ZTV_XML.Text == "" || !TB_NFCA_ZTV_XML.Text.ToLower().EndsWith("xml"))
            {
                TB_NFCA_ZTV_XML.Text = "";
                MessageBox.Show("Please select a XML file!");
            }
            #region Save last cfg file address into appconfig
            if (File.Exists(openFileDialog1.FileName))
            {
                string property = openFileDialog1.FileName;
                property = property.Replace(openFileDialog1.SafeFileName, "");
                appConfigRoot.SelectSingleNode("XML_Address").InnerText = property;
                appdoc.Save(AppConfigFile);
            }
            #endregion
        }

        /// <summary>
        /// Same picker for the DALI box; this path is the file DALI_Write_AOC_BT_Click loads in XML
        /// mode.
        /// </summary>
        private void TB_DALI_XML_Click(object sender, EventArgs e)
        {
            var AppConfigFile = "Ixreno_config.xml";
            #region Read last cfg file address from appconfig
            XmlDocument appdoc = new XmlDocument();
            appdoc.Load(AppConfigFile);
            XmlElement appConfigRoot = appdoc.DocumentElement;
            string LastXmlFolder = appConfigRoot.SelectSingleNode("XML_Address").InnerText;
            if (!Directory.Exists(LastXmlFolder))
            {
                //set default path "c://"
                openFileDialog1.InitialDirectory = "C:\\";
            }
            else
            {
                openFileDialog1.InitialDirectory = LastXmlFolder;
            }

            #endregion

            openFileDialog1.Title = "Please select a XML file";
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog(this);
            TB_DALI_XML.Text = openFileDialog1.FileName;
            if (TB_DALI_XML.Text == "" || !TB_DALI_XML.Text.ToLower().EndsWith("xml"))
            {
                TB_DALI_XML.Text = "";
                MessageBox.Show("Please select a XML file!");
            }
            #region Save last cfg file address into appconfig
            if (File.Exists(openFileDialog1.FileName))
            {
                string property = openFileDialog1.FileName;
                property = property.Replace(openFileDialog1.SafeFileName, "");
                appConfigRoot.SelectSingleNode("XML_Address").InnerText = property;
                appdoc.Save(AppConfigFile);
            }
            #endregion
        }

        /// <summary>
        /// When called with disposing true, this disposes the designer's component container, then
        /// lets the Form base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
