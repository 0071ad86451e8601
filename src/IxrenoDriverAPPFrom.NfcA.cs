/*
 * Reads and writes an NFC tag's memory in 4-byte blocks and shows the values in a WinForms form.
 * ReadBlock and WriteBlock are the only routes to the hardware; each goes through either a FEIG
 * reader (OBID library) or an ST CR95HF reader, depending on what ConnectionConfig.ReaderState()
 * returns. Higher-level routines read a capability byte and an address table from fixed blocks.
 * The AOC and ZTV routines then divide NFC_ADDR_DC_AOC and NFC_ADDR_DC_ZTV, which
 * ReadDCStartAddress fills from the tag, by 4 to get their block numbers, and mirror the values
 * into text boxes and sliders. Every step reports through UpdateLog, and a timer callback queues
 * repeated reads or writes onto the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using OBID;
using System.Runtime.InteropServices;

namespace LantaTo
{
    public partial class IxrenoDriverAPPFrom : Form
    {
        /// <summary>
        /// Sets up the form when it loads. It sizes the log columns, sets the slider ranges from
        /// label text, detaches the optional tabs, subscribes SelectMainInterface to changeEvent,
        /// stacks the panels, and switches each control group between slider mode and XML text-box
        /// mode.
        /// </summary>
        private void IxrenoDriverAPPFrom_Load(object sender, EventArgs e)
        {
            //调整log的组件中每一项的宽度
            listViewLog.Columns[0].Width = (int)(listViewLog.Width * 1.48/ 9);
            // The ratios are 1.48/9, 5.5/9 and 1.98/9 of the list width, so the columns nearly
            // fill it; a 900-pixel list gives 148, 550 and 198 pixels.
            listViewLog.Columns[1].Width = (int)(listViewLog.Width * 5.5/ 9);
            listViewLog.Columns[2].Width = (int)(listViewLog.Width * 1.98/ 9);

            // The range is parsed from the label text with StrTofloat and truncated to int, so the
            // labels must hold numbers. The tick spacing below is Maximum/20 by integer division:
            // a Maximum of 1000 gives a tick every 50, and a Maximum below 20 gives 0.
            AOCtrackBar.Maximum = (int)StrTofloat(AOC_Max_label.Text);
            AOCtrackBar.Minimum = (int)StrTofloat(AOC_Min_label.Text);
            //调整AOCtrackBar刻度
            AOCtrackBar.TickFrequency = AOCtrackBar.Maximum / 20;

            // Setting Parent to null removes the tab from its TabControl.
            // MCU_NFC_ReadFeatureCapability reattaches tabPage2 and tabPage3 when the driver
            // reports those features.
            tabPage2.Parent = null;
            tabPage3.Parent = null;
            // tabPage4 is detached as well, and nothing in this file attaches it again.
            tabPage4.Parent = null; 

            //调整NFC_PWM_AOC_trackBar的刻度  
            NFC_PWM_AOC_trackBar.Minimum = (int)StrTofloat(NFC_PWM_Min_label.Text);
            NFC_PWM_AOC_trackBar.Maximum = (int)StrTofloat(NFC_PWM_Max_label.Text);
            // Integer division gives a tick every tenth of the maximum; a Maximum of 100 gives a
            // tick every 10.
            NFC_PWM_AOC_trackBar.TickFrequency = NFC_PWM_AOC_trackBar.Maximum / 10;

            // From here on, raising changeEvent runs SelectMainInterface.
            changeEvent += new ChangeDelegate(SelectMainInterface);

            //初始化调整空白单元置顶
            //设置NFC_PWM、MCU_NFC、DALI单元端到最底端
            Empty_left_panel.BringToFront();
            // With the empty panels brought forward and the NFC_PWM, MCU_NFC and DALI panels sent
            // back, the empty panels cover the others when the form opens.
            Empty_right_panel.BringToFront();

            NFC_PWM_left_panel.SendToBack();
            NFC_PWM_right_panel.SendToBack();

            MCU_NFC_left_panel.SendToBack();
            MCU_NFC_right_panel.SendToBack();

            DALI_NFC_left_panel.SendToBack();
            DALI_NFC_right_panel.SendToBack();

            // The two menu checks are kept opposite. Slider mode shows the min/max labels and
            // sliders of all four groups and hides the XML boxes. XML mode hides the sliders,
            // shows the boxes and captions each group "Read result".
            if (TSM_Slider.Checked)
            {
                TSM_XML.Checked = false;

                NFC_PWM_Min_label.Visible = true;
                NFC_PWM_Min_unit_label.Visible = true;
                NFC_PWM_AOC_trackBar.Visible = true;
                NFC_PWM_Max_label.Visible = true;
                NFC_PWM_Max_unit_label.Visible = true;
                // In slider mode the caption labels are emptied rather than hidden, while their
                // companion labels beside the XML boxes are hidden.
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
            else
            {
                TSM_XML.Checked = true;
                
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
        }

        /// <summary>
        /// Runs when the AOC box loses focus. The typed value is truncated to int and compared with
        /// the slider range. Only an in-range value moves the slider; an out-of-range value is
        /// replaced in the box by the nearer bound and the slider stays where it was.
        /// </summary>
        private void AOC_value_Leave(object sender, EventArgs e)
        {
            //检查输入
            int CurrentValue = (int)StrTofloat(AOC_value.Text);
            // With a range of 100..1000, typing 1500 puts "1000" in the box, and typing 50 puts
            // "100".
            if (CurrentValue > AOCtrackBar.Maximum)
            {
                AOC_value.Text = AOCtrackBar.Maximum.ToString(); 
            }
            else if (CurrentValue < AOCtrackBar.Minimum)
            {
                AOC_value.Text = AOCtrackBar.Minimum.ToString();
            }
            else
            {
                AOCtrackBar.Value = (int)StrTofloat(AOC_value.Text);
            }
            // Clears the red marking that failed or out-of-range reads and writes leave on the
            // box.
            AOC_value.BackColor = Color.Empty;
        }

        /// <summary>
        /// Uses the fixed bounds 1 and 100 instead of ZTVtrackBar's range. A value at or past a
        /// bound is rewritten as that bound without moving the slider.
        /// </summary>
        private void ZTV_Value_Leave(object sender, EventArgs e)
        {
            //检查输入
            int CurrentValue = (int)StrTofloat(ZTV_Value.Text);
            // Typing 100 or 250 gives "100"; typing 1, 0 or a negative number gives "1"; typing 2
            // to 99 moves the slider.
            if (CurrentValue >= 100)
            {
                ZTV_Value.Text = 100.ToString();
            }
            else if (CurrentValue <= 1)
            {
                ZTV_Value.Text = 1.ToString();
            }
            else
            {
                ZTVtrackBar.Value = (int)StrTofloat(ZTV_Value.Text);
            }            
            ZTV_Value.BackColor = Color.Empty;
        }

        //日志列表更新
        private void UpdateLog(String data, ReadWriteStauts RWStatus, bool alarm)
        {
            // Adds one log row with the time, the message and the status name. Failed rows are red
            // and Success rows green, and only these two statuses can play a sound, and only when
            // alarm is true. Each new row is scrolled into view.
            ListViewItem item1 = new ListViewItem();

            // ToLongTimeString gives only the time of day, in the current culture's format.
            item1.Text = DateTime.Now.ToLongTimeString();

            item1.SubItems.Add(data);
            // A blank subitem keeps the status column filled for entries with no status.
            if (RWStatus == ReadWriteStauts.None)
                item1.SubItems.Add(" ");
            else
                item1.SubItems.Add(RWStatus.ToString());

            if (RWStatus == ReadWriteStauts.Failed)
            {
                item1.ForeColor = Color.Red;
                if (alarm == true)
                {
                    makeFailSound();
                }
                
            }
            if (RWStatus == ReadWriteStauts.Success)
            {
                item1.ForeColor = Color.Green;
                if (alarm == true)
                {
                    makePassSound();
                }
            }
            listViewLog.Items.Add(item1);
            listViewLog.EnsureVisible(listViewLog.Items.Count - 1);
        }

        private void IxrenoDriverAPPFrom_Resize(object sender, EventArgs e)
        {
            // On resize the ratios are 1.98/9, 5/9 and 1.98/9, not the ones used at load; a
            // 900-pixel list gives 198, 500 and 198.
            listViewLog.Columns[0].Width = (int)(listViewLog.Width * 1.98 / 9);
            // This column uses integer arithmetic only: 900*5 = 4500, and 4500/9 = 500.
            listViewLog.Columns[1].Width = (listViewLog.Width * 5 / 9);
            listViewLog.Columns[2].Width = (int)(listViewLog.Width * 1.98 / 9);
        }

        /// <summary>
        /// Keeps the AOC box in step with the slider while dragging and clears any red marking.
        /// </summary>
        private void AOCtrackBar_Scroll(object sender, EventArgs e)
        {
            AOC_value.Text = AOCtrackBar.Value.ToString();
            AOC_value.BackColor = Color.Empty;
        }

        private void ZTVtrackBar_Scroll(object sender, EventArgs e)
        {
            ZTV_Value.Text = ZTVtrackBar.Value.ToString();
            ZTV_Value.BackColor = Color.Empty;
        }

        /// <summary>
        /// Returns the number of 4-byte blocks needed to hold size bytes, rounded up. Zero bytes
        /// gives zero blocks, so the callers' loops then read or write nothing.
        /// </summary>
        public ushort SizeCalculate4Bytes(ushort size)
        {
            ushort TargetSize = 0;
            if (size > 0)
            {
                // For example, 10 bytes gives 10/4 + 1 = 3 blocks, while 8 bytes gives exactly 2.
                if (size % 4 != 0)
                {
                    TargetSize = (ushort)((size / 4) + 1);
                }
                else
                {
                    TargetSize = (ushort)((size / 4));
                }
            }
            return TargetSize;
        }

        /// <summary>
        /// Reads the capability data block by block, starting at block 7, into ReadData, then uses
        /// only its first byte as feature bits. If any block fails, it logs and returns without
        /// touching the tabs. ReadData holds 32 bytes, so the structure must marshal to at most 8
        /// blocks.
        /// </summary>
        public void MCU_NFC_ReadFeatureCapability()
        {
            uint i;
            uint AddressTmp, j;
            byte[] BlockData = new byte[4];
            bool Result;
            byte[] ReadData = new byte[32];

            #region ReadCapability
            AddressTmp = 0;
            // The end is 7 plus the block count of stCapabilityOption's marshaled size; a 5-byte
            // structure needs 2 blocks, so blocks 7 and 8 are read.
            for (i = 7; i < (7 + SizeCalculate4Bytes((ushort)Marshal.SizeOf(stCapabilityOption))); i++)
            {
                Result = ReadBlock((int)i, out BlockData);
                if (Result == false)
                {
                    UpdateLog("Read feature capbility failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                else
                {
                    for (j = 0; j < 4; j++)
                    {
                        // AddressTmp grows by 4 per block, so the n-th block read lands at
                        // ReadData[4n] through ReadData[4n+3].
                        ReadData[AddressTmp + j] = BlockData[j];
                    }
                }
                AddressTmp = AddressTmp + 4;
                Delay1(1);
            }
            stCapabilityOption.ubByte1 = ReadData[0];

            // Bit 0 attaches tabPage2 and bit 1 attaches tabPage3; a clear bit leaves the tab as
            // it is. Calling this again can therefore add tabs but never remove them.
            if ((stCapabilityOption.ubByte1 & 0x01) == 0x01)
            {
                tabPage2.Parent = tabControl1;
            }
            if ((stCapabilityOption.ubByte1 & 0x02) == 0x02)
            {
                tabPage3.Parent = tabControl1;
            }
            #endregion
        }

        /// <summary>
        /// Reads the address table starting at block 15, sized from stAddressTable, into a 24-byte
        /// buffer (up to 6 blocks). If any block fails, it logs and returns, leaving both address
        /// fields unchanged.
        /// </summary>
        public void ReadDCStartAddress()
        {
            uint i;
            uint AddressTmp, j;
            byte[] BlockData = new byte[4];
            bool Result;
            byte[] ReadData = new byte[24];

            AddressTmp = 0;
            // The first block read is always 15; the number of blocks comes from
            // SizeCalculate4Bytes, so an 8-byte table reads blocks 15 and 16.
            for (i = 15; i < (15 + SizeCalculate4Bytes((ushort)Marshal.SizeOf(stAddressTable))); i++)
            {
                Result = ReadBlock((int)i, out BlockData);
                if (Result == false)
                {
                    UpdateLog("Read DC start address failed !", ReadWriteStauts.Failed, false);
                    return;
                }
                else
                {
                    for (j = 0; j < 4; j++)
                    {
                        ReadData[AddressTmp + j] = BlockData[j];
                    }
                }
                AddressTmp = AddressTmp + 4;
                Delay1(1);
            }

            // The first two 16-bit words are big-endian; the bytes 0x01 and 0x40 give 0x0140 =
            // 320. The AOC and ZTV routines divide this by 4 to get block 80.
            NFC_ADDR_DC_AOC = Convert.ToUInt16((ReadData[0] << 8) | (ReadData[1]));
            NFC_ADDR_DC_ZTV = Convert.ToUInt16((ReadData[2] << 8) | (ReadData[3]));
        }

        /// <summary>
        /// Reads the AOC current from the blocks that stAOCCurrent spans, starting at
        /// NFC_ADDR_DC_AOC/4, and takes the first two bytes as a big-endian value. The raw value
        /// always goes into the box, but the slider is held inside its range. Every outcome is
        /// logged with alarm on.
        /// </summary>
        public void UpdateReadAOC()
        {
            uint i;
            uint AddressTmp, j;
            byte[] BlockData = new byte[4];
            bool Result;
            byte[] ReadData = new byte[16];

            // If ReaderState returns null, the method marks the status bar as not OK and asks for
            // a reader before any block is read.
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");
                return;
            }
            AddressTmp = 0;

            // Integer division maps any address to the block that contains it; 322/4 is block 80,
            // the same as 320/4.
            for (i = (NFC_ADDR_DC_AOC / 4); i < (NFC_ADDR_DC_AOC / 4 + SizeCalculate4Bytes((ushort)Marshal.SizeOf(stAOCCurrent))); i++)
            {
                Result = ReadBlock((int)i, out BlockData);
                if (Result == false)
                {
                    UpdateLog("Read AOC failed !", ReadWriteStauts.Failed, true);
                    AOC_value.BackColor = Color.Red;
                    return;
                }
                else
                {
                    for (j = 0; j < 4; j++)
                    {
                        ReadData[AddressTmp + j] = BlockData[j];
                    }
                }
                AddressTmp = AddressTmp + 4;
                Delay1(1);
            }

            stAOCCurrent.usAocCurrent = Convert.ToUInt16((ReadData[0] << 8) | (ReadData[1]));
            AOC_value.Text = stAOCCurrent.usAocCurrent.ToString();
            // With a range of 100..1000, a value of 1200 shows "1200" in a red box, puts the
            // slider at 1000 and logs an out-of-range failure.
            if (stAOCCurrent.usAocCurrent > AOCtrackBar.Maximum)
            {
                AOCtrackBar.Value = AOCtrackBar.Maximum;
                AOC_value.BackColor = Color.Red;
                UpdateLog("Read AOC out of range!", ReadWriteStauts.Failed, true);
            }
            else if (stAOCCurrent.usAocCurrent < AOCtrackBar.Minimum)
            {
                AOCtrackBar.Value = AOCtrackBar.Minimum;
                AOC_value.BackColor = Color.Red;
                UpdateLog("Read AOC out of range!", ReadWriteStauts.Failed, true);
            }
            else
            {
                AOCtrackBar.Value = stAOCCurrent.usAocCurrent;
                AOC_value.BackColor = Color.Empty;
                UpdateLog("Read AOC success!", ReadWriteStauts.Success, true);
            }
        }

        /// <summary>
        /// Writes the value from MCU_NFC_XML_AOC after checking it against stAOCNorm's minimum and
        /// maximum nominal current. The same 4-byte buffer goes to every block that stAOCCurrent
        /// spans. Then the first block is read back, and its first two bytes must match for the
        /// write to count as a success.
        /// </summary>
        public void UpdateWriteAOC()
        {
            uint i;
            byte[] WriteData = new byte[4];
            bool Result;

            // StrTofloat's result is truncated to int before the range check, so 350.9 is checked
            // and written as 350.
            int Data = (int)StrTofloat(MCU_NFC_XML_AOC);
            if (Data >= stAOCNorm.usMinimumNominalCurrent && Data <= stAOCNorm.usMaximumNominalCurrent)
            {
                // The value is stored big-endian in bytes 0 and 1, and bytes 2 and 3 are zero; 350
                // = 0x015E becomes {0x01, 0x5E, 0x00, 0x00}.
                WriteData[1] = (byte)(0x00ff & Data);
                WriteData[0] = (byte)(Data >> 8);
                WriteData[2] = 0x00;
                WriteData[3] = 0x00;

                // If the structure spans more than one block, each block receives these same four
                // bytes.
                for (i = (NFC_ADDR_DC_AOC / 4); i < (NFC_ADDR_DC_AOC / 4 + SizeCalculate4Bytes((ushort)Marshal.SizeOf(stAOCCurrent))); i++)
                {
                    Result = WriteBlock((int)i, WriteData);
                    if (Result == false)
                    {
                        UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                        AOC_value.BackColor = Color.Red;
                        return;
                    }
                    Delay1(1);
                }

                byte[] ReadBack = new byte[4];
                // The read-back checks only the first block, and only bytes 0 and 1 of it.
                Result = ReadBlock((int)(NFC_ADDR_DC_AOC / 4), out ReadBack);
                if (Result == true)
                {
                    if ((WriteData[0] == ReadBack[0]) && (WriteData[1] == ReadBack[1]))
                    {
                        AOC_value.BackColor = Color.Empty;
                        UpdateLog("Write AOC success !", ReadWriteStauts.Success,true);
                    }
                    else
                    {
                        // On a mismatch, the value actually found on the tag is put in the box and
                        // marked red, so the box shows what the tag holds.
                        stAOCCurrent.usAocCurrent = Convert.ToUInt16((ReadBack[0] << 8) | (ReadBack[1]));
                        AOC_value.Text = stAOCCurrent.usAocCurrent.ToString();
                        AOC_value.BackColor = Color.Red;
                        UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                    }
                }
                else
                {
                    AOC_value.BackColor = Color.Red;
                    UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                }
            }
            else
            {
                MessageBox.Show("\nAOC value is out of range!");
            }
        }

        /// <summary>
        /// Reads the ZTV settings from the blocks that stZTV spans, starting at NFC_ADDR_DC_ZTV/4.
        /// Bytes 0, 1 and 2 become the selected curve, the minimum percentage and the enabled flag,
        /// which are shown in the curve label, the box and the check box. A percentage above 100
        /// pins the slider at 100 and is logged as a failure.
        /// </summary>
        public void UpdateReadZTV()
        {
            uint i;
            uint AddressTmp, j;
            byte[] BlockData = new byte[4];
            byte[] ReadData = new byte[16];
            bool Result;

            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");
                return;
            }
            AddressTmp = 0;
            // Blocks are counted from stZTV's marshaled size, and ReadData has room for 16 bytes,
            // which is four blocks.
            for (i = (NFC_ADDR_DC_ZTV / 4); i < (NFC_ADDR_DC_ZTV / 4 + SizeCalculate4Bytes((ushort)Marshal.SizeOf(stZTV))); i++)
            {
                Result = ReadBlock((int)i, out BlockData);
                if (Result == false)
                {
                    UpdateLog("Read ZTV failed !", ReadWriteStauts.Failed, true);
                    ZTV_Value.BackColor = Color.Red;
                    return;
                }
                else
                {
                    for (j = 0; j < 4; j++)
                    {
                        ReadData[AddressTmp + j] = BlockData[j];
                    }
                }
                AddressTmp = AddressTmp + 4;
                Delay1(1);
            }
            stZTV.ubSelectedCurve = ReadData[0];
            stZTV.ubMinPercentage = ReadData[1];
            stZTV.ubEnabled = ReadData[2];
            SelectedCurve.Text = stZTV.ubSelectedCurve.ToString();
            ZTV_Value.Text = stZTV.ubMinPercentage.ToString();
            // CheckState's Unchecked and Checked are 0 and 1, so these two bytes cast directly.
            // Any other byte shows as Indeterminate, because the raw value has no matching state.
            if (stZTV.ubEnabled == 0x00 || stZTV.ubEnabled == 0x01)
            {
                checkBox1.CheckState = (CheckState)stZTV.ubEnabled;
            }
            else
            {
                checkBox1.CheckState = CheckState.Indeterminate;
            }

            if (stZTV.ubMinPercentage > 100)
            {
                ZTVtrackBar.Value = 100;
                ZTV_Value.BackColor = Color.Red;
                UpdateLog("Read 0-10V out of range!", ReadWriteStauts.Failed, true);
            }
            else
            {
                // The slider value is parsed back from the text just set from ubMinPercentage, so
                // it equals that byte.
                ZTVtrackBar.Value = (int)StrTofloat(ZTV_Value.Text); 
                ZTV_Value.BackColor = Color.Empty;
                UpdateLog("Read 0-10V success!", ReadWriteStauts.Success, true);
            }     
        }

        /// <summary>
        /// Writes the ZTV block built from the curve label, the MCU_NFC_XML_ZTV value and the check
        /// box state. Nothing is read back, so success is logged as soon as every block the
        /// structure spans has been written without error.
        /// </summary>
        public void UpdateWriteZTV()
        {
            bool Result;

            // An empty ZTV box stops the write with no log entry.
            if (ZTV_Value.Text == "")
            {
                return;
            }
            else
            {
                byte[] WriteData = new byte[4];
                // Each value is parsed with StrTofloat and cast straight to a byte.
                WriteData[0] = (byte)(StrTofloat(SelectedCurve.Text));                
                WriteData[1] = (byte)(StrTofloat(MCU_NFC_XML_ZTV));                
                // The check state is written as its enum number: Unchecked 0, Checked 1,
                // Indeterminate 2.
                WriteData[2] = (byte)checkBox1.CheckState;
                WriteData[3] = 0x00;
                // If stZTV spans more than one block, each of them receives this same 4-byte
                // buffer.
                for (uint i = (NFC_ADDR_DC_ZTV / 4); i < (NFC_ADDR_DC_ZTV / 4 + SizeCalculate4Bytes((ushort)Marshal.SizeOf(stZTV))); i++)
                {
                    Result = WriteBlock((int)i, WriteData);
                    if (Result == false)
                    {
                        UpdateLog("Write ZTV failed !", ReadWriteStauts.Failed, true);
                        ZTV_Value.BackColor = Color.Red;
                        return;
                    }
                    Delay1(1);
                }
                ZTV_Value.BackColor = Color.Empty;
                UpdateLog("Write 0-10V success!", ReadWriteStauts.Success, true);
            }
        }

        /// <summary>
        /// Checking AOC repeat unchecks ZTV repeat, and the other handler does the reverse, so at
        /// most one is checked at a time. No loop arises, because the second handler sees its own
        /// box unchecked and leaves the other one alone.
        /// </summary>
        private void CB_AOC_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_AOC.Checked == true)
            {
                CB_ZTV.Checked = false;
            }
            // Any change in either box stops the repeat timer, so repeating has to be started
            // again after a change.
            RepeatDataUpdateTimer.Stop();
        }

        private void CB_ZTV_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_ZTV.Checked == true)
            {
                CB_AOC.Checked = false;
            }
            RepeatDataUpdateTimer.Stop();
        }

        //循环读写
        public void RepeatDataUpdate(object source, System.Timers.ElapsedEventArgs e)
        {
            // Runs on each timer tick. For the checked box, AOCRepeatReadWrite or
            // ZTVRepeatReadWrite selects the write delegate when true and the read delegate when
            // false. BeginInvoke queues that delegate on the form's thread without waiting, so
            // block access happens on the UI thread. Since the boxes exclude each other, one tick
            // queues at most one delegate.
            if (CB_AOC.Checked == true && AOCRepeatReadWrite == false)
            {
                this.BeginInvoke(RepeatAOCReadUI);
            }
            if (CB_AOC.Checked == true && AOCRepeatReadWrite == true)
            {
                this.BeginInvoke(RepeatAOCWriteUI);
            }
            if (CB_ZTV.Checked == true && ZTVRepeatReadWrite == false)
            {
                this.BeginInvoke(RepeatZTVReadUI);
            }
            if (CB_ZTV.Checked == true && ZTVRepeatReadWrite == true)
            {
                this.BeginInvoke(RepeatZTVWriteUI);
            }
        }

        /// <summary>
        /// Unchecking fires CB_AOC_CheckedChanged, which stops the repeat timer; if the box was
        /// already unchecked, no event is raised.
        /// </summary>
        private void tabPage2_Leave(object sender, EventArgs e)
        {
            CB_AOC.Checked = false;
        }

        private void tabPage3_Leave(object sender, EventArgs e)
        {
            CB_ZTV.Checked = false;
        }

        /// <summary>
        /// Shows a new ConnectionConfig dialog modally, centred on this form; each click replaces
        /// the ReaderConfig reference.
        /// </summary>
        private void connectionConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReaderConfig = new ConnectionConfig();
            ReaderConfig.StartPosition = FormStartPosition.CenterParent;
            ReaderConfig.ShowDialog(this);
        }

        /// <summary>
        /// Turns a hex string into bytes, two digits per byte, after removing spaces; "01 0A FF"
        /// gives {0x01, 0x0A, 0xFF}.
        /// </summary>
        private static byte[] strToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutVersion AboutInformation = new AboutVersion();
            AboutInformation.StartPosition = FormStartPosition.CenterParent;
            AboutInformation.ShowDialog(this);
        }

        /// <summary>
        /// Reads one 4-byte block at address and returns true only when exactly four bytes came
        /// back. The FEIG path sets up an addressed read for the tag's serial number, sends it, and
        /// pulls the block from that tag's table row. The CR95HF path selects the protocol, sends
        /// the command with the address, and takes the block from the hex reply. Every failure logs
        /// without an alarm and updates the tag status text.
        /// </summary>
        private bool ReadBlock(int address, out byte[] BlockValue)
        {
            byte[] BlockBuffer = new byte[4];
            byte iaddress;
            int i, iAddrMode;
            long CommandValue = 0x04000001;
            long iBlockHeadOption;
            string sSerialNumber;
            String sCmd = "0104030220";
            string StringCommand = null;
            uint CR95HF_return = 0xFF;
            IntPtr Pointer_1 = IntPtr.Zero;
            string ShowData;
            byte[] data = new byte[10];

            // The out parameter is assigned first, so the caller always receives an array, even on
            // an early return.
            BlockValue = BlockBuffer;
            Delay1(1);
            if (ConnectionConfig.ReaderState() == "FEIG") //FEIG READER
            {
                // GetTagSerialNumber returns null if the tag could not be read, and that null is
                // passed to SetData and FindTableIndex below.
                sSerialNumber = GetTagSerialNumber();
                iBlockHeadOption = 1;
                iAddrMode = 1; //0:none 1:ADDRESSED 2:SELECTED
                try
                {
                    // These calls only stage parameters in the reader object. They have their own
                    // try block, so a failure here ends the read before anything is sent.
                    reader.SetData("03 10 08 01 01 00 00", 0x00);
                    reader.SetData("03 10 110 00 96 00 00", sSerialNumber);
                    reader.SetData("03 10 08 00 01 00 00", 0x23);
                    reader.SetData("03 10 09 04 01 00 00", iBlockHeadOption);
                    reader.SetData("03 10 08 01 01 00 03", iAddrMode);
                    reader.SetData("03 10 09 03 01 00 00", address);
                }
                catch
                {
                    UpdateLog("Read Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }                
                try
                {
                    reader.SendProtocol(0xB0);
                    StatusTAG.Text = "Tag found | ";
                }
                catch (Exception)
                {
                    UpdateLog("Read Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }                
                FedmIsoTableItem Tab_Item;
                // iAddrMode was set to 1 above, so the table row is looked up by the tag's serial
                // number.
                switch (iAddrMode)
                {
                    case 0:
                        i = 0;
                        break;
                    case 1:
                        i = reader.FindTableIndex(0, 2, 0x08000002, sSerialNumber);
                        break;
                    case 2:
                        i = reader.FindTableIndex(0, 2, 0x80000002, true);
                        break;
                    default:
                        return false;
                }
                try
                {
                    // GetTableItem, the two GetData calls and the status update share one try
                    // block, so any exception from them becomes a logged failed read.
                    Tab_Item = (FedmIsoTableItem)reader.GetTableItem(i, 2);
                    Tab_Item.GetData(0x04000004, out iaddress);
                    if (iaddress == 0)
                    {
                        iaddress = 4;
                    }
                    // GetData replaces BlockBuffer with the array from the table. Its length is
                    // what the check at the end of the method tests.
                    Tab_Item.GetData(CommandValue, address, out BlockBuffer);
                    StatusTAG.Text = "Tag found | ";
                }
                catch (Exception)
                {
                    UpdateLog("Read Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }                
            }

            else if (ConnectionConfig.ReaderState() == "ST_CR95HF") //ST READER
            {       
                // No tag in the field (the protocol selection fails) or a nonzero status from the
                // reader fails the read.
                if (!ST_CR95HF_Set_Protocol())
                {
                    return false;
                }
                // The 50-byte unmanaged buffer receives the reply string and is freed on both the
                // success path and the failure path.
                Pointer_1 = Marshal.AllocHGlobal(50);
                try
                {
                    // The address is appended as lowercase hex with at least two digits; address
                    // 0x1F adds "1f".
                    StringCommand = sCmd + address.ToString("x2");
                    CR95HF_return = (uint)CR95HF_Method.CR95HFDll_STCmd(StringCommand, Pointer_1);
                    if (CR95HF_return == 0)
                    {
                        ShowData = Marshal.PtrToStringAnsi(Pointer_1);
                        // The reply is parsed as hex, and its bytes 3 through 6 form the block. A
                        // reply shorter than 7 bytes makes Array.Copy throw, and the catch reports
                        // that as a failed read.
                        data = strToHexByte(ShowData);
                        Array.Copy(data, 3, BlockBuffer, 0, 4);
                    }
                    else
                    {
                        throw new InvalidOperationException("CR95HF status " + CR95HF_return.ToString());
                    }
                    StatusTAG.Text = "Tag found | ";
                }
                catch
                {
                    StatusTAG.Text = "Tag not found | ";
                    UpdateLog("Read Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    Marshal.FreeHGlobal(Pointer_1);
                    return false;
                }
                Marshal.FreeHGlobal(Pointer_1);
            }
            else
            {
                // Neither known reader type is configured, so nothing is read.
                MessageBox.Show("Please connect USB Reader");
                return false;
            }

            // BlockValue still refers to the array assigned at entry, so clearing its four bytes
            // stays in range even when the reader returned a buffer of another length.
            if (BlockBuffer.Length == 4)
            {
                // The bytes are logged without zero padding, unlike the address; {0x01, 0x5E,
                // 0x00, 0x0A} shows as "0x1 0x5e 0x0 0xa".
                string Show_Bytes;
                Show_Bytes = "0x" + Convert.ToString(BlockBuffer[0], 16) + " ";
                Show_Bytes = Show_Bytes + "0x" + Convert.ToString(BlockBuffer[1], 16) + " ";
                Show_Bytes = Show_Bytes + "0x" + Convert.ToString(BlockBuffer[2], 16) + " ";
                Show_Bytes = Show_Bytes + "0x" + Convert.ToString(BlockBuffer[3], 16);
                UpdateLog("Read Block 0x" + address.ToString("x2") + ": " + Show_Bytes, ReadWriteStauts.None, false);
                BlockValue = BlockBuffer;
                return true;
            }
            else
            {
                UpdateLog("Read Block 0x" + address.ToString("x2") + " failed", ReadWriteStauts.Failed, false);
                BlockValue[0] = 0x00;
                BlockValue[1] = 0x00;
                BlockValue[2] = 0x00;
                BlockValue[3] = 0x00;
                return false;
            }
        }

        /// <summary>
        /// Writes four bytes to the block at address and returns true only when the reader reports
        /// success. The FEIG path stages an addressed write for the tag's serial number, stores
        /// BlockValues in that tag's table row and sends. The CR95HF path selects the protocol and
        /// sends the address and the four bytes as hex. BlockValues must hold at least four bytes,
        /// because indexes 0 to 3 are read here.
        /// </summary>
        private bool WriteBlock(int address, byte[] BlockValues)
        {
            int iNbrOfBlocks, iWriteAddr, tableIndex, iAddrMode;
            long CommandValue = 0x04000002;
            int result = 0x00;
            string sSerialNumber;
            String sCmd = "0104070221";
            string StringCommand = null;
            uint CR95HF_return = 0xFF;
            IntPtr Pointer_1 = IntPtr.Zero;

            // Like ReadBlock, each write pauses with Delay1(1) before it touches the reader.
            Delay1(1);
            if (ConnectionConfig.ReaderState() == "FEIG") // CONNECTION
            {
                sSerialNumber = GetTagSerialNumber();
                iAddrMode = 1;
                iWriteAddr = 1;
                iNbrOfBlocks = 4;
                FedmTableItem Item;
                try
                {
                    reader.SetData("03 10 08 00 01 00 00", 0x24);
                    reader.SetData("03 10 09 04 01 00 00", iWriteAddr);
                    reader.SetData("03 10 09 03 01 00 00", address);
                    reader.SetData("03 10 08 01 01 00 00", iAddrMode);
                    reader.SetData("03 10 110 00 96 00 00", sSerialNumber);
                    reader.SetData("03 10 09 05 01 00 00", iNbrOfBlocks);
                    // The table row is found by the same serial number set above, so the write
                    // goes to the table entry of the tag that was just found.
                    tableIndex = reader.FindTableIndex(0, 2, 0x08000002, sSerialNumber);
                    Item = reader.GetTableItem(tableIndex, 2);
                    StatusTAG.Text = "Tag found | ";
                }
                catch (Exception)
                {
                    UpdateLog("Write Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }                
                Item.SetData(0x04000004, iNbrOfBlocks);
                Item.SetData(CommandValue, address, BlockValues);
                try
                {
                    // SetTableItem stores the changed row back in the reader's table before the
                    // protocol is sent.
                    result = reader.SetTableItem(tableIndex, Item);
                    StatusTAG.Text = "Tag found | ";
                }
                catch (Exception)
                {
                    UpdateLog("Write Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }
                try
                {
                    // SendProtocol's return value is kept, so a reader status can make the write
                    // fail even when no exception is thrown.
                    result = reader.SendProtocol(0xB0);
                    // A nonzero reader status means the tag did not take the block.
                    if (result != 0)
                    {
                        throw new InvalidOperationException(reader.GetStatusText((byte)result));
                    }
                    StatusTAG.Text = "Tag found | ";
                }
                catch (Exception)
                {
                    UpdateLog("Write Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }                
            }

            else if (ConnectionConfig.ReaderState() == "ST_CR95HF")
            {
                // No tag in the field (the protocol selection fails) or a nonzero status from the
                // reader fails the write.
                if (!ST_CR95HF_Set_Protocol())
                {
                    return false;
                }
                // As in ReadBlock, the 50-byte reply buffer is freed on both paths.
                Pointer_1 = Marshal.AllocHGlobal(50);
                try
                {
                    // Address 0x20 with the bytes {0x01, 0x5E, 0x00, 0x00} appends "20015e0000" to
                    // the fixed prefix.
                    StringCommand = sCmd + address.ToString("x2") + BlockValues[0].ToString("x2") + BlockValues[1].ToString("x2") + BlockValues[2].ToString("x2") + BlockValues[3].ToString("x2");
                    CR95HF_return = (uint)CR95HF_Method.CR95HFDll_STCmd(StringCommand, Pointer_1);
                    if (CR95HF_return != 0)
                    {
                        throw new InvalidOperationException("CR95HF status " + CR95HF_return.ToString());
                    }
                    StatusTAG.Text = "Tag found | ";
                }
                catch
                {
                    StatusTAG.Text = "Tag not found | ";
                    UpdateLog("Write Block 0x" + address.ToString("x2") + " Failed", ReadWriteStauts.Failed, false);
                    Marshal.FreeHGlobal(Pointer_1);
                    return false;
                }
                Marshal.FreeHGlobal(Pointer_1);
            }
            else
            {
                MessageBox.Show("Please connect USB Reader");
                return false;
            }
            // This is reached only when the send succeeded. The line is logged with no status and
            // no sound.
            string myValue;
            // Logs the written bytes without padding, in the same form as ReadBlock's log line.
            myValue = "0x" + Convert.ToString(BlockValues[0], 16) + " ";
            myValue = myValue + "0x" + Convert.ToString(BlockValues[1], 16) + " ";
            myValue = myValue + "0x" + Convert.ToString(BlockValues[2], 16) + " ";
            myValue = myValue + "0x" + Convert.ToString(BlockValues[3], 16);
            UpdateLog("Write Block 0x" + address.ToString("x2") + ": " + myValue, ReadWriteStauts.None, false);
            return true;
        }
        /// <summary>
        /// Gets the serial number of the first tag the FEIG reader reports. It stages two
        /// parameters, clears table 2, sends 0x69 and then 0xB0, and reads the serial number from
        /// row 0 of table 2. On any exception it logs a prompt to bring the tag closer and returns
        /// null.
        /// </summary>
        private string GetTagSerialNumber()
        {
            string UID = null;
            reader.SetData("03 10 08 00 01 00 00", 0x01);
            reader.SetData("03 10 08 01 01 00 00", 0x00);
            try
            {
                // The return codes are stored in r but never checked, so only exceptions count as
                // failure here.
                int r = reader.ResetTable(2);
                r = reader.SendProtocol(0x69);
                r = reader.SendProtocol(0xB0);
                // Row 0 is read, so when several tags answer, the first row in the table is used.
                reader.GetTableData(0, 2, 0x08000002, out UID);
                StatusTAG.Text = "Tag found | ";
            }
            catch (Exception)
            {
                UpdateLog("Please close to tag!", ReadWriteStauts.Failed, false);
                StatusTAG.Text = "Tag not found | ";
            }
            return UID;
        }
        /// <summary>
        /// Sends the fixed protocol-selection command to the CR95HF. It returns true only when the
        /// status is 0 and no exception was thrown, and it frees the reply buffer on every path.
        /// ReadBlock and WriteBlock call it before every CR95HF block command.
        /// </summary>
        private bool ST_CR95HF_Set_Protocol() 
        {
            String sCmd = null;
            IntPtr Pointer_1 = IntPtr.Zero;

            Delay1(1);
            try
            {
                Pointer_1 = Marshal.AllocHGlobal(50);
                sCmd = "010202010D";
                // A nonzero status is treated as no tag in the field: it is logged, the status
                // text is set to "Tag not found" and false is returned.
                Int32 status = CR95HF_Method.CR95HFDll_STCmd(sCmd, Pointer_1); 
                if (status != 0)
                {
                    Marshal.FreeHGlobal(Pointer_1);
                    UpdateLog("Please close to tag!", ReadWriteStauts.Failed, false);
                    StatusTAG.Text = "Tag not found | ";
                    return false;
                }
            }
            catch
            {
                Marshal.FreeHGlobal(Pointer_1);
                UpdateLog("Please close to tag!", ReadWriteStauts.Failed, false);
                StatusTAG.Text = "Tag not found | ";
                return false;
            }
            Marshal.FreeHGlobal(Pointer_1);
            StatusTAG.Text = "Tag found | ";
            return true;
        }
    }
}
