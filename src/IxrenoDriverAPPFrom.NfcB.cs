/*
 * Runs the NFC-B (PWM) driver page of the form and routes scans between driver families. A scan
 * reads tag blocks 8, 6 and 7 to fill in the driver name, the versions and the AOC range. It also
 * sets NFC_PWM_Scanned and NFC_PWM_Percentage_Enable, which the read and write handlers depend on,
 * so a scan has to come first. A write turns a target AOC into a raw register value with a
 * piecewise-linear formula chosen by subtype and stores it as text in NFC_PWM_XML_AOC;
 * NFC_PWM_WriteAOCValue then writes that value to block 0, reads it back and converts it with the
 * same inverse formulas NFC_PWM_ReadAOCValue uses. A scan button clicked by the user goes through
 * Empty_scan_BT_Click, which picks the family from header bytes on the tag and calls the matching
 * scan with a null sender.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace LantaTo
{
    public partial class IxrenoDriverAPPFrom : Form
    {
        private void NFC_PWM_scan_button_Click(object sender, EventArgs e)
        {
            bool flag = false;
            byte[] blockData = new byte[4];
            uint subType;
            UInt32 min = 0;
            UInt32 max = 0;
            //check reader 
            if (ConnectionConfig.ReaderState() == null)
            {
                // A null ReaderState means no reader is connected. The status bar and
                // NFC_PWM_Scanned are reset so that the read and write buttons refuse to act until
                // a later scan succeeds.
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect NFC Reader first");
                NFC_PWM_Scanned = false;
                return;
            }
            else
            {
                StatusNFCReader.Text = " | Reader status OK |";
            }
            Delay1(1);
            // A real click passes the button as sender, so the work is handed to
            // Empty_scan_BT_Click. That method detects the driver family from the tag and calls
            // back here with sender null, and the null check is what stops the two methods from
            // calling each other forever.
            if (sender != null)// 对DT模式进行识别
            {
                Empty_scan_BT_Click(null, null);
                return;
            }
            Delay1(1);
            // Each reader type needs its own preparation before blocks can be read: FEIG gets
            // GetTagInfo and ST_CR95HF gets its protocol set. A failure clears NFC_PWM_Scanned and
            // stops the scan, and any other reader name skips both steps.
            if (ConnectionConfig.ReaderState() == "FEIG")
            {
                flag = GetTagInfo();
                if (!flag)
                {
                    NFC_PWM_Scanned = false;
                    return;
                }
            }
            if (ConnectionConfig.ReaderState() == "ST_CR95HF")
            {
                flag = ST_CR95HF_Set_Protocol();
                if (!flag)
                {
                    NFC_PWM_Scanned = false;
                    return;
                }
            }
            // Byte 0 of block 8 is the driver subtype. It is the key into
            // DriverClass.NFCPWMDrivers and also selects the calibration formulas in the read and
            // write methods.
            flag = ReadBlock(8, out blockData);
            subType = blockData[0];
            if (flag)
            {
                // An unknown subtype does not end the scan. The name box shows a prompt, the
                // subtype box is blanked, and the range and versions are still read.
                if (DriverClass.NFCPWMDrivers.Keys.Contains(subType))
                {
                    NFC_PWM_DriverName_TB.Text = DriverClass.NFCPWMDrivers[subType];
                    NFC_PWM_DeviceType_TB.Text = "NFC-B";
                    NFC_PWM_DriverSubtype_TB.Text = subType.ToString();
                }
                else
                {
                    NFC_PWM_DriverName_TB.Text = "The driver not in list, or please program NFC eeprom first";
                    NFC_PWM_DeviceType_TB.Text = "NFC-B";
                    NFC_PWM_DriverSubtype_TB.Text = " ";
                }
            }
            flag = ReadBlock(6, out blockData);// EEPROM and hardware version
            if (flag)
            {
                // Each version is shown high byte first, so block bytes {4, 0, 2, 1} display
                // EEPROM "1 . 2" and hardware "0 . 4".
                EEPROM_Version_TB.Text = blockData[3].ToString() + " . " + blockData[2].ToString();
                HWVersion_TB.Text = blockData[1].ToString() + " . " + blockData[0].ToString();
            }
            // Block 7 holds the AOC range as two 16-bit values, min in bytes 0-1 and max in bytes
            // 2-3, read by BitConverter in the machine's byte order (low byte first on
            // little-endian hardware). For example, bytes {0x2C, 0x01, 0x5E, 0x01} give min 300
            // and max 350. A failed read leaves NFC_PWM_Scanned false.
            flag = ReadBlock(7, out blockData);
            byte[] tempBytesMinMax = new byte[2];
            if (flag)
            {
                tempBytesMinMax[0] = blockData[0];
                tempBytesMinMax[1] = blockData[1];
                min = BitConverter.ToUInt16(tempBytesMinMax, 0);

                tempBytesMinMax[0] = blockData[2];
                tempBytesMinMax[1] = blockData[3];
                max = BitConverter.ToUInt16(tempBytesMinMax, 0);
            }
            else
            {
                NFC_PWM_Scanned = false;
                return;
            }
            // A zero bound or a max not above min gives no usable current range, so the page
            // switches to percentage mode. The slider runs from 1 to 100 with % units,
            // NFC_PWM_Percentage_Enable is set true, and the separate percentage box and its
            // labels are hidden. In this mode the read and write conversions scale by 100 instead
            // of by a current maximum.
            if ((min == 0) || (max == 0) || (max <= min)) // ReadAOC using percentage
            {
                NFC_PWM_Min_label.Text = "1";
                NFC_PWM_Max_label.Text = "100";
                NFC_PWM_AOC_trackBar.Minimum = 1;
                NFC_PWM_AOC_trackBar.Maximum = 100;
                NFC_PWM_AOC_trackBar.TickFrequency = 10;
                NFC_PWM_Min_unit_label.Text = "%";
                NFC_PWM_Max_unit_label.Text = "%";
                NFC_PWM_AOC_unit_label.Text = "%";

                NFC_PWM_Percentage_Enable = true;

                // Both branches start the slider at its maximum, so a fresh scan shows the top
                // value until an AOC is read from the tag.
                NFC_PWM_AOC_trackBar.Value = 100;
                NFC_PWM_AOC.Text = "100";
                NFC_PWM_Percentage.Text = "100";

                NFC_PWM_MinCurrent_TB.Text = " 1% ";
                NFC_PWM_MaxCurrent_TB.Text = " 100% ";

                label4.Visible = false;
                NFC_PWM_Percentage.Visible = false;
                NFC_PWM_Percentage_label.Visible = false;
            }
            else
            {
                // In mA mode the slider bounds come straight from block 7, with a tick every tenth
                // of max (max 350 gives 35). The Min and Max label texts set here are parsed later
                // by the write and key handlers as clamp limits.
                NFC_PWM_Min_label.Text = min.ToString();
                NFC_PWM_Max_label.Text = max.ToString();
                NFC_PWM_AOC_trackBar.Minimum = (int)min;
                NFC_PWM_AOC_trackBar.Maximum = (int)max;
                NFC_PWM_AOC_trackBar.TickFrequency = NFC_PWM_AOC_trackBar.Maximum / 10;
                NFC_PWM_Min_unit_label.Text = "mA";
                NFC_PWM_Max_unit_label.Text = "mA";
                NFC_PWM_AOC_unit_label.Text = "mA";

                NFC_PWM_Percentage_Enable = false;

                NFC_PWM_AOC_trackBar.Value = NFC_PWM_AOC_trackBar.Maximum;
                NFC_PWM_AOC.Text = NFC_PWM_Max_label.Text;
                NFC_PWM_Percentage.Text = "100";

                NFC_PWM_MinCurrent_TB.Text = NFC_PWM_Min_label.Text;
                NFC_PWM_MaxCurrent_TB.Text = NFC_PWM_Max_label.Text;

                label4.Visible = true;
                NFC_PWM_Percentage.Visible = true;
                NFC_PWM_Percentage_label.Visible = true;
            }
            // This line is only reached after block 7 was read, and the flag it sets gates the
            // read and write buttons.
            NFC_PWM_Scanned = true;
        }

        /// <summary>
        /// The handler needs a reader and a completed scan. With the repeat box checked, it sets
        /// NFCPWMAOCRepeatReadWrite false and starts the repeat timer instead of reading at once;
        /// the write handler sets the same flag true before starting the same timer.
        /// </summary>
        private void NFC_PWM_ReadAOC_BT_Click(object sender, EventArgs e)
        {
            //check reader 
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");
                return;
            }
            if (!NFC_PWM_Scanned)
            {
                MessageBox.Show("Please scan first!");
                return;
            }
            NFCPWMAOCRepeatReadWrite = false;
            if (CB_NFC_PWM_Repeat.Checked)
            {
                NFC_PWM_RepeatDataUpdateTimer.Start();
                return;
            }
            NFC_PWM_ReadAOCValue();
        }

        /// <summary>
        /// Reads the raw AOC from block 0 and converts it with the inverse formula for the tag's
        /// subtype. The raw value is first scaled to the slider range by raw * Max / 13560, and
        /// then (x + b) / a undoes the write side's a * AOC - b. Breakpoints are tested on the raw
        /// value before scaling, so the segment chosen does not depend on Max.
        /// </summary>
        private void NFC_PWM_ReadAOCValue()
        {
            bool flag = false;
            byte[] blockData = new byte[4];
            byte[] tempBytes = new byte[2];
            double tempDouble;
            int tempInt = 0;
            flag = ReadBlock(0, out blockData);
            if (!flag)
            {
                UpdateLog("Read AOC failed !", ReadWriteStauts.Failed, true);
                NFC_PWM_AOC.BackColor = Color.Red;
                return;
            }
            // Byte 2 (low) and byte 3 (high) form the raw 16-bit value; bytes 0 and 1 of block 0
            // are not used.
            tempBytes[1] = blockData[3];
            tempBytes[0] = blockData[2];
            tempDouble = BitConverter.ToUInt16(tempBytes, 0);
            flag = ReadBlock(8, out blockData);
            if (!flag)
            {
                UpdateLog("Read AOC failed !", ReadWriteStauts.Failed, true);
                NFC_PWM_AOC.BackColor = Color.Red;
                return;
            }
            // Block 8 is read again on every call, so the formula follows the tag now present
            // rather than the last scan. A subtype other than 1, 2 or 3 skips every formula, and
            // the raw register value itself is shown.
            ReadsubTypeString = blockData[0].ToString();
            if (ReadsubTypeString == 1.ToString())
            {
                // Example for subtype 1 with Max 350 and raw 6780: the raw value is at least 5011,
                // so the last segment applies. 6780 * 350 / 13560 = 175, then (175 + 10.205) /
                // 0.9115 ≈ 203.19, which is shown as 203 and as 58.05%.
                if (tempDouble < 4482)
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble + 18.218) / 0.9176;
                }
                else if ((tempDouble >= 4482) && (tempDouble < 5011))
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble + 91.881) / 1.1884;
                }
                else
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble + 10.205) / 0.9115;
                }
            }
            else if (ReadsubTypeString == 2.ToString())
            {
                // Subtype 2 has seven segments, and its raw breakpoints are fixed numbers tested
                // before scaling, just as for subtype 1.
                if (tempDouble < 3729)
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble + 16.88) / 0.976;
                }
                else if ((tempDouble >= 3729) && (tempDouble < 4244))
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble + 87.6) / 1.52;
                }
                else if ((tempDouble >= 4244) && (tempDouble < 4854))
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = tempDouble + 14.8;
                }
                else if ((tempDouble >= 4854) && (tempDouble < 6604))
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble - 21.516) / 0.7701;
                }
                else if ((tempDouble >= 6604) && (tempDouble < 7417))
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble + 12.892) / 0.9231;
                }
                else if ((tempDouble >= 7417) && (tempDouble < 7824))
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble + 534.2) / 3;
                }
                else
                {
                    tempDouble = (tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560);
                    tempDouble = (tempDouble - 3.5862) / 0.891;
                }
            }
            // SubType 3
            else if (ReadsubTypeString == 3.ToString())
            {
                // Subtype 3's middle segment includes both ends, 6602 and 6824, while the other
                // subtypes use half-open segments. The write side does the same with 213 and 217.
                if (tempDouble < 6602)
                {
                    tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                    tempDouble = (tempDouble + 5.357) / 0.9394;
                }
                else if ((tempDouble >= 6602) && (tempDouble <= 6824))
                {
                    tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                    tempDouble = (tempDouble + 155.44) / 1.644;
                }
                else
                {
                    tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                    tempDouble = (tempDouble - 8.3556) / 0.8892;
                }
            }
            // The AOC box and slider get the value rounded to the nearest integer, while the
            // percentage is computed from the unrounded value against the slider maximum.
            tempInt = (int)Math.Round(tempDouble, 0);
            NFC_PWM_Percentage.Text = (tempDouble * 100.0 / NFC_PWM_AOC_trackBar.Maximum).ToString("F2");
            if (!NFC_PWM_Percentage_Enable)
            {
                tempInt = (int)Math.Round(tempDouble, 0);//AOC value m curent
            }
            NFC_PWM_AOC.Text = tempInt.ToString();
            // TrackBar.Value throws if given a value outside Minimum..Maximum. An out-of-range
            // reading therefore pins the slider to the nearer bound and turns the box red, while
            // the box still shows the actual reading.
            if (tempInt > NFC_PWM_AOC_trackBar.Maximum)
            {
                NFC_PWM_AOC_trackBar.Value = NFC_PWM_AOC_trackBar.Maximum;
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Read AOC out of range!", ReadWriteStauts.Failed, true);
            }
            else if (tempInt < NFC_PWM_AOC_trackBar.Minimum)
            {
                NFC_PWM_AOC_trackBar.Value = NFC_PWM_AOC_trackBar.Minimum;
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Read AOC out of range!", ReadWriteStauts.Failed, true);
            }
            else
            {
                NFC_PWM_AOC_trackBar.Value = tempInt;
                NFC_PWM_AOC.BackColor = Color.Empty;
                UpdateLog("Read AOC success!", ReadWriteStauts.Success, true);
            }
        }

        /// <summary>
        /// Checks the reader, the scan and block 8, then builds a raw target value from either the
        /// XML file or the AOC box. The result goes to NFC_PWM_WriteAOCValue and
        /// NFC_PWM_WriteFrequency, either at once or through the repeat timer.
        /// </summary>
        private void NFC_PWM_WriteAOC_BT_Click(object sender, EventArgs e)
        {
            bool flag = false;
            double temp = 0;
            byte[] blockData = new byte[4];

            // Check reader.
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");
                return;
            }

            // Check scanned first.
            if (!NFC_PWM_Scanned)
            {
                MessageBox.Show("Please scan first!");
                return;
            }

            // Get driver from eeprom. Without it no calibration can be chosen, so the write fails.
            flag = ReadBlock(8, out blockData);
            if (!flag)
            {
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                return;
            }
            // This subtype string is matched against the XML and picks the forward formulas below.
            ReadsubTypeString = blockData[0].ToString();

            // Read whether it is set from slider or from xml?
            if (!TSM_Slider.Checked)
            {
                //read from XML file
                try
                {
                    //check xml file
                    if ((TB_NFC_PWM_XML.Text == "") || !TB_NFC_PWM_XML.Text.ToLower().EndsWith("xml"))
                    {
                        // Only the end of the file name is checked, case-insensitively. A file
                        // that is missing or not valid XML throws inside the try and is reported
                        // by the catch.
                        MessageBox.Show("Please select a XML file!");
                        return;
                    }

                    string path = TB_NFC_PWM_XML.Text;
                    XmlDocument doc = new XmlDocument();
                    // The XML must have a root with Driver_type and Driver_sub_type children and
                    // an AOC_value child containing AOC. A missing node makes InnerText throw a
                    // NullReferenceException, which the catch below handles.
                    doc.Load(path);
                    XmlElement root = doc.DocumentElement;

                    //check driver type
                    string Driver_type = root.SelectSingleNode("Driver_type").InnerText;
                    // The driver type is compared with "NFC-B" ignoring case. The subtype is
                    // compared exactly with the decimal text of block 8 byte 0, so "02" does not
                    // match a subtype of 2.
                    if (!Driver_type.Equals("NFC-B", StringComparison.OrdinalIgnoreCase))
                    {
                        UpdateLog("Driver type not match!", ReadWriteStauts.Failed, false);
                        return;
                    }

                    // check sub type
                    string Driver_sub_type = root.SelectSingleNode("Driver_sub_type").InnerText;
                    if (!Driver_sub_type.Equals(ReadsubTypeString))
                    {
                        UpdateLog("Driver sub type not match!", ReadWriteStauts.Failed, false);
                        return;
                    }
                    XmlNode xmlAOCValue = root.SelectSingleNode("AOC_value");
                    NFC_PWM_XML_AOC = xmlAOCValue.SelectSingleNode("AOC").InnerText;
                    // int.Parse requires the XML AOC to be a whole number. The range check uses
                    // the Min and Max labels set by the scan, which are 1 and 100 in percentage
                    // mode, and the AOC box shows the XML value even when it is rejected.
                    int tempXmlAOC = int.Parse(NFC_PWM_XML_AOC);
                    int tempAOCMin = int.Parse(NFC_PWM_Min_label.Text);
                    int tempAOCMax = int.Parse(NFC_PWM_Max_label.Text);
                    NFC_PWM_AOC.Text = NFC_PWM_XML_AOC;
                    if ((tempXmlAOC < tempAOCMin) || (tempXmlAOC > tempAOCMax))
                    {
                        UpdateLog("AOC in XML out of range !", ReadWriteStauts.Failed, false);
                        return;
                    }
                    // The forward formulas are a * AOC - b per segment, with breakpoints in AOC
                    // units. For example, subtype 1 with AOC 203 uses the last segment: 0.9115 *
                    // 203 - 10.205 ≈ 174.83.
                    if (ReadsubTypeString == 1.ToString()) // subType 1
                    {
                        if (tempXmlAOC < 272)
                        {
                            temp = 0.9176 * tempXmlAOC - 18.218;
                        }
                        else if ((tempXmlAOC >= 272) && (tempXmlAOC < 295))
                        {
                            temp = 1.1884 * tempXmlAOC - 91.881;
                        }
                        else
                        {
                            temp = 0.9115 * tempXmlAOC - 10.205;
                        }
                    }
                    else if (ReadsubTypeString == 2.ToString()) //subType 2
                    {
                        if (tempXmlAOC < 130)
                        {
                            temp = 0.976 * tempXmlAOC - 16.88;
                        }
                        else if ((tempXmlAOC >= 130) && (tempXmlAOC < 140))
                        {
                            temp = 1.52 * tempXmlAOC - 87.6;
                        }
                        else if ((tempXmlAOC >= 140) && (tempXmlAOC < 158))
                        {
                            temp = tempXmlAOC - 14.8;
                        }
                        else if ((tempXmlAOC >= 158) && (tempXmlAOC < 225))
                        {
                            temp = 0.7701 * tempXmlAOC + 21.516;
                        }
                        else if ((tempXmlAOC >= 225) && (tempXmlAOC < 251))
                        {
                            temp = 0.9231 * tempXmlAOC - 12.892;
                        }
                        else if ((tempXmlAOC >= 251) && (tempXmlAOC < 255))
                        {
                            temp = 3 * tempXmlAOC - 534.2;
                        }
                        else
                        {
                            temp = 0.891 * tempXmlAOC + 3.5862;
                        }
                    }
                    else // subType 3
                    {
                        // In this forward direction, any subtype other than 1 or 2 gets the
                        // subtype 3 formulas. The read side, by contrast, leaves unknown subtypes
                        // unconverted.
                        if (tempXmlAOC < 213)
                        {
                            temp = 0.9394 * tempXmlAOC - 5.357;
                        }
                        else if ((tempXmlAOC >= 213) && (tempXmlAOC <= 217))
                        {
                            temp = 1.644 * tempXmlAOC - 155.44;
                        }
                        else
                        {
                            temp = 0.8892 * tempXmlAOC + 8.3556;
                        }
                    }

                }
                catch (Exception e1)
                {
                    // Any exception in the XML branch (load, missing node or number parse) shows
                    // the message and ends the handler before anything is written.
                    MessageBox.Show("Parse XML failed!" + e1.ToString());
                    return;
                }
            }
            else
            {
                //load AOC from slide box
                temp = Double.Parse(NFC_PWM_AOC.Text);
                // The slider path parses the AOC box text and applies the same forward formulas as
                // the XML branch. Its bounds come only from what the slider and the box handlers
                // already enforce.
                if (ReadsubTypeString == 1.ToString()) // subType 1
                {
                    if (temp < 272.0)
                    {
                        temp = 0.9176 * temp - 18.218;
                    }
                    else if ((temp >= 272.0) && (temp < 295))
                    {
                        temp = 1.1884 * temp - 91.881;
                    }
                    else
                    {
                        temp = 0.9115 * temp - 10.205;
                    }
                }
                else if (ReadsubTypeString == 2.ToString()) //subType 2
                {
                    if (temp < 130.0)
                    {
                        temp = 0.976 * temp - 16.88;
                    }
                    else if ((temp >= 130.0) && (temp < 140))
                    {
                        temp = 1.52 * temp - 87.6;
                    }
                    else if ((temp >= 140.0) && (temp < 158))
                    {
                        temp = temp - 14.8;
                    }
                    else if ((temp >= 158.0) && (temp < 225))
                    {
                        temp = 0.7701 * temp + 21.516;
                    }
                    else if ((temp >= 225.0) && (temp < 251))
                    {
                        temp = 0.9231 * temp - 12.892;
                    }
                    else if ((temp >= 251.0) && (temp < 255))
                    {
                        temp = 3 * temp - 534.2;
                    }
                    else
                    {
                        temp = 0.891 * temp + 3.5862;
                    }
                }
                else // subType 3
                {
                    if (temp < 213.0)
                    {
                        temp = 0.9394 * temp - 5.357;
                    }
                    else if ((temp >= 213) && (temp <= 217))
                    {
                        temp = 1.644 * temp - 155.44;
                    }
                    else
                    {
                        temp = 0.8892 * temp + 8.3556;
                    }
                }
            }
            // Converts the formula result to raw register units: times 13560 / Max in mA mode, or
            // times 13560 / 100 in percentage mode. For example, 174.83 with Max 350 gives about
            // 6773.4.
            if (!NFC_PWM_Percentage_Enable)
            {
                temp = temp * 13560.0 / NFC_PWM_AOC_trackBar.Maximum;
            }
            else
            {
                temp = temp * 13560.0 / 100.0;
            }
            // NFC_PWM_XML_AOC holds this raw value as text on both the XML and the slider path,
            // and NFC_PWM_WriteAOCValue parses it back. The AOC is written before the frequency.
            NFC_PWM_XML_AOC = temp.ToString();
            NFCPWMAOCRepeatReadWrite = true;
            if (CB_NFC_PWM_Repeat.Checked)
            {
                NFC_PWM_RepeatDataUpdateTimer.Start();
            }
            else
            {
                NFC_PWM_WriteAOCValue();
                NFC_PWM_WriteFrequency();
            }
        }

        /// <summary>
        /// Rereads the subtype, rounds the stored raw value and writes it into bytes 2-3 of block
        /// 0, with bytes 0-1 set to 0xff. It then reads block 0 back to refresh the percentage and
        /// to confirm the write.
        /// </summary>
        private void NFC_PWM_WriteAOCValue()
        {
            bool flag = false;
            byte[] write_AOC = { 0xff, 0xff, 0x84, 0x05 };
            byte[] tempBytes;
            double tempDouble = 0.0;
            byte[] read_SubType = new byte[4];

            flag = ReadBlock(8, out read_SubType); // Read this value again, may be slow, but it can make sure the value is sure.
            if (!flag)
            {
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                return;
            }
            ReadsubTypeString = read_SubType[0].ToString();

            tempDouble = Double.Parse(NFC_PWM_XML_AOC);
            // Example: 6773.4 rounds to 6773 = 0x1A75, so byte 2 becomes 0x75 and byte 3 becomes
            // 0x1A. Only the low two bytes of the int are kept, so a value outside 0 to 65535 is
            // not stored as computed.
            tempBytes = BitConverter.GetBytes((int)Math.Round(tempDouble, 0));
            write_AOC[2] = tempBytes[0];
            write_AOC[3] = tempBytes[1];

            // Write current.
            flag = WriteBlock(0, write_AOC);
            if (!flag)
            {
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                return;
            }

            // Double check the writtten.
            byte[] read_AOC = new byte[4];
            // The read-back drives both the percentage display and the check. Success needs bytes
            // 2 and 3 to equal what was written; bytes 0 and 1 are not compared.
            flag = ReadBlock(0, out read_AOC);
            if (!flag)
            {
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                return;
            }
            else if (flag)
            {
                // tempBytes is the four-byte array from GetBytes. Only its first two bytes are
                // overwritten, and only those are read by ToUInt16.
                tempBytes[1] = read_AOC[3];
                tempBytes[0] = read_AOC[2];
                tempDouble = BitConverter.ToUInt16(tempBytes, 0);
                // Same inverse conversion as NFC_PWM_ReadAOCValue, but only the percentage box is
                // updated; the AOC box and the slider keep the value the user set.
                if (ReadsubTypeString == 1.ToString())
                {
                    if (tempDouble < 4482)
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 18.218) / 0.9176;
                    }
                    else if ((tempDouble >= 4482) && (tempDouble < 5011))
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 91.881) / 1.1884;
                    }
                    else
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 10.205) / 0.9115;
                    }
                }
                else if (ReadsubTypeString == 2.ToString())
                {
                    if (tempDouble < 3729)
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 16.88) / 0.976;
                    }
                    else if ((tempDouble >= 3729) && (tempDouble < 4244))
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 87.6) / 1.52;
                    }
                    else if ((tempDouble >= 4244) && (tempDouble < 4854))
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = tempDouble + 14.8;
                    }
                    else if ((tempDouble >= 4854) && (tempDouble < 6604))
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble - 21.516) / 0.7701;
                    }
                    else if ((tempDouble >= 6604) && (tempDouble < 7417))
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 12.892) / 0.9231;
                    }
                    else if ((tempDouble >= 7417) && (tempDouble < 7824))
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 534.2) / 3;
                    }
                    else
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble - 3.5862) / 0.891;
                    }
                }
                // SubType 3
                else if (ReadsubTypeString == 3.ToString())
                {
                    if (tempDouble < 6602)
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 5.357) / 0.9394;
                    }
                    else if ((tempDouble >= 6602) && (tempDouble <= 6824))
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble + 155.44) / 1.644;
                    }
                    else
                    {
                        tempDouble = tempDouble * NFC_PWM_AOC_trackBar.Maximum / 13560;
                        tempDouble = (tempDouble - 8.3556) / 0.8892;
                    }
                }

                NFC_PWM_Percentage.Text = ((tempDouble * 100.0) / NFC_PWM_AOC_trackBar.Maximum).ToString("F2");
                if ((write_AOC[2] == read_AOC[2]) && (write_AOC[3] == read_AOC[3]))
                {
                    NFC_PWM_AOC.BackColor = Color.Empty;
                    UpdateLog("Write AOC success !", ReadWriteStauts.Success, true);
                    return;
                }
                else
                {
                    NFC_PWM_AOC.BackColor = Color.Red;
                    UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                    return;
                }
            }
            else
            {
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Write AOC failed !", ReadWriteStauts.Failed, true);
                return;
            }
        }

        private void NFC_PWM_WriteFrequency()
        {
            bool flag = false;
            // Block 11 gets 0xff 0xff followed by 13560 in little-endian order (0x34F8 becomes
            // 0xF8 then 0x34), and is then read back for comparison.
            byte[] write_Frequency = { 0xff, 0xff, 0x00, 0x00 };
            byte[] tempBytes;

            // Write Frequency.
            tempBytes = BitConverter.GetBytes(13560);
            write_Frequency[2] = tempBytes[0];
            write_Frequency[3] = tempBytes[1];
            flag = WriteBlock(11, write_Frequency);

            // Double check the writtten.
            byte[] read_Frequency = new byte[4];
            // The WriteBlock result is overwritten here, so success depends only on whether bytes
            // 2 and 3 read back equal to what was written. A failure turns the AOC box red even
            // though the AOC write itself may have passed.
            flag = ReadBlock(11, out read_Frequency);
            if (flag)
            {
                if ((write_Frequency[2] == read_Frequency[2]) && (write_Frequency[3] == read_Frequency[3]))
                {
                    UpdateLog("Write frequency success !", ReadWriteStauts.Success, false);
                    return;
                }
                else
                {
                    NFC_PWM_AOC.BackColor = Color.Red;
                    UpdateLog("Write frequency failed !", ReadWriteStauts.Failed, false);
                    return;
                }
            }
            else
            {
                NFC_PWM_AOC.BackColor = Color.Red;
                UpdateLog("Write frequency failed !", ReadWriteStauts.Failed, false);
                return;
            }
        }

        /// <summary>
        /// Dragging the slider copies its value to the AOC box and shows it as a percent of Max,
        /// for example 175 of 350 shows "50.00". In percentage mode Max is 100, so the two numbers
        /// match.
        /// </summary>
        private void NFC_PWM_AOC_trackBar_Scroll(object sender, EventArgs e)
        {
            NFC_PWM_AOC.Text = NFC_PWM_AOC_trackBar.Value.ToString();
            NFC_PWM_AOC.BackColor = Color.Empty;
            NFC_PWM_Percentage.Text = (NFC_PWM_AOC_trackBar.Value * 100.0f / NFC_PWM_AOC_trackBar.Maximum).ToString("F2");
        }

        /// <summary>
        /// Only digits and backspace reach the box. Enter (0x0d) is also suppressed, but it then
        /// clamps the text to the Min..Max labels and moves the slider, so with 300..350 an entry
        /// of 400 becomes 350.
        /// </summary>
        private void NFC_PWM_AOC_KeyPress(object sender, KeyPressEventArgs e)
        {
            float temp = 0;
            int max;
            int min;
            //only 0~9 is valid
            if ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && e.KeyChar != 0x08)
            {
                //reject and process the text 
                e.Handled = true;
            }
            //press enter
            if (e.KeyChar == 0x0d)
            {
                temp = StrTofloat(NFC_PWM_AOC.Text);
                min = int.Parse(NFC_PWM_Min_label.Text);
                max = int.Parse(NFC_PWM_Max_label.Text);
                if (temp < min)
                {
                    temp = min;
                }
                if (temp > max)
                {
                    temp = max;
                }
                NFC_PWM_AOC_trackBar.Value = (int)(temp);
                NFC_PWM_AOC.Text = ((int)temp).ToString();
                // The percent is taken against max, not against the span, so 300 in a 300..350
                // range shows 85.71.
                temp = temp * 100f / max;
                NFC_PWM_Percentage.Text = temp.ToString("F2");
                NFC_PWM_AOC.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Same clamp as pressing Enter, applied when focus leaves the box. An empty box takes
        /// the minimum.
        /// </summary>
        private void NFC_PWM_AOC_Leave(object sender, EventArgs e)
        {
            float temp = 0;
            int max;
            int min;

            temp = StrTofloat(NFC_PWM_AOC.Text);
            min = int.Parse(NFC_PWM_Min_label.Text);
            max = int.Parse(NFC_PWM_Max_label.Text);
            if (temp < min)
            {
                temp = min;
            }
            if (temp > max)
            {
                temp = max;
            }
            NFC_PWM_AOC_trackBar.Value = (int)(temp);
            NFC_PWM_AOC.Text = ((int)temp).ToString();
            temp = temp * 100f / max;
            NFC_PWM_Percentage.Text = temp.ToString("F2");
            NFC_PWM_AOC.BackColor = Color.Empty;
        }

        /// <summary>
        /// In mA mode the typed percent is turned into current using max: 50 with max 350 gives
        /// 175, which a 300..350 range then clamps to 300. In percentage mode the typed number is
        /// the AOC itself. The percentage box is not rewritten after clamping.
        /// </summary>
        private void NFC_PWM_Percentage_KeyPress(object sender, KeyPressEventArgs e)
        {
            float temp = 0;
            int max;
            int min;
            //only 0~9 is valid
            if ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && e.KeyChar != 0x08)
            {
                //reject and process the text  
                e.Handled = true;
            }
            //press enter
            if (e.KeyChar == 0x0d)
            {
                min = int.Parse(NFC_PWM_Min_label.Text);
                max = int.Parse(NFC_PWM_Max_label.Text);
                if (NFC_PWM_Percentage_Enable)
                {
                    temp = StrTofloat(NFC_PWM_Percentage.Text);
                }
                else
                {
                    temp = StrTofloat(NFC_PWM_Percentage.Text) * max / 100;
                }

                if (temp < min)
                {
                    temp = min;
                }
                if (temp > max)
                {
                    temp = max;
                }
                NFC_PWM_AOC_trackBar.Value = (int)(temp);
                NFC_PWM_AOC.Text = ((int)temp).ToString();
                NFC_PWM_AOC.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Applies the same conversion and clamp as pressing Enter in the percentage box, but when
        /// focus leaves the box.
        /// </summary>
        private void NFC_PWM_Percentage_Leave(object sender, EventArgs e)
        {
            float temp = 0;
            int max;
            int min;

            min = int.Parse(NFC_PWM_Min_label.Text);
            max = int.Parse(NFC_PWM_Max_label.Text);
            if (NFC_PWM_Percentage_Enable)
            {
                temp = StrTofloat(NFC_PWM_Percentage.Text);
            }
            else
            {
                temp = StrTofloat(NFC_PWM_Percentage.Text) * max / 100;
            }
            if (temp < min)
            {
                temp = min;
            }
            if (temp > max)
            {
                temp = max;
            }
            NFC_PWM_AOC_trackBar.Value = (int)(temp);
            NFC_PWM_AOC.Text = ((int)temp).ToString();
            NFC_PWM_AOC.BackColor = Color.Empty;
        }

        /// <summary>
        /// Only the pair on top is visible, so each Show method raises its own left and right
        /// panels and sends all other pairs back. SelectMainInterface shows this MCU pair for
        /// "NFC-A".
        /// </summary>
        public void MCU_NFC_InterfaceShow()
        {
            Empty_left_panel.SendToBack();
            Empty_right_panel.SendToBack();
            NFC_PWM_left_panel.SendToBack();
            NFC_PWM_right_panel.SendToBack();
            DALI_NFC_left_panel.SendToBack();
            DALI_NFC_right_panel.SendToBack();
            MCU_NFC_left_panel.BringToFront();
            MCU_NFC_right_panel.BringToFront();
        }

        public void NFC_PWM_InterfaceShow()
        {
            Empty_left_panel.SendToBack();
            Empty_right_panel.SendToBack();
            NFC_PWM_left_panel.BringToFront();
            NFC_PWM_right_panel.BringToFront();
            DALI_NFC_left_panel.SendToBack();
            DALI_NFC_right_panel.SendToBack();
            MCU_NFC_left_panel.SendToBack();
            MCU_NFC_right_panel.SendToBack();
        }

        public void DALI_NFC_InterfaceShow()
        {
            Empty_left_panel.SendToBack();
            Empty_right_panel.SendToBack();
            NFC_PWM_left_panel.SendToBack();
            NFC_PWM_right_panel.SendToBack();
            DALI_NFC_left_panel.BringToFront();
            DALI_NFC_right_panel.BringToFront();
            MCU_NFC_left_panel.SendToBack();
            MCU_NFC_right_panel.SendToBack();
        }

        /// <summary>
        /// Opens MainInterfaceSelection as a modal dialog centered over this form, and returns only
        /// after the dialog closes.
        /// </summary>
        private void driverTypeSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainInterfaceSelection driverSelListForm = new MainInterfaceSelection();
            driverSelListForm.StartPosition = FormStartPosition.CenterParent;
            driverSelListForm.ShowDialog(this);
        }

        /// <summary>
        /// Maps InterfaceSelectionDT to a panel pair; any other value leaves the panels as they
        /// are.
        /// </summary>
        private void SelectMainInterface()
        {
            if (InterfaceSelectionDT == "NFC-A")
            {
                MCU_NFC_InterfaceShow();
            }
            else if (InterfaceSelectionDT == "NFC-B")
            {
                NFC_PWM_InterfaceShow();
            }
            else if (InterfaceSelectionDT == "DALI-NFC")
            {
                DALI_NFC_InterfaceShow();
            }
        }

        /// <summary>
        /// Detects the driver family from header bytes. Block 4 is compared with the NFC-B header;
        /// only if that fails is block 124 compared with the NFC-A and DALI-NFC headers. A match
        /// sets InterfaceSelectionDT and calls the scan with a null sender so that it runs instead
        /// of coming back here.
        /// </summary>
        private void Empty_scan_BT_Click(object sender, EventArgs e)
        {
            // Check reader.
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect USB Reader");
                return;
            }

            // Cleared on every call, so a result left over from an earlier tag cannot skip the
            // block 124 check or the final message.
            GetDriverState = false;

            bool flag = false;
            byte[] blockData = new byte[4];
            byte[] NFCPWM_Head = { (byte)'D', (byte)'W', (byte)'P', (byte)'N' };
            byte[] NFCMCU_WD_Head = { (byte)'D', (byte)'N', (byte)'C', (byte)'M' };
            byte[] DALINFC_Head = { (byte)'D', (byte)'N', (byte)'L', (byte)'D' };

            flag = ReadBlock(4, out blockData);
            if (flag && NFCPWM_Head.SequenceEqual(blockData))
            { // Check head.
                InterfaceSelectionDT = "NFC-B";
                GetDriverState = true;
                NFC_PWM_scan_button_Click(null, null);
            }
            if (!GetDriverState)
            {
                // Block 124 is read once for both headers, and a failed read skips both
                // comparisons.
                flag = ReadBlock(124, out blockData);
                if (flag && NFCMCU_WD_Head.SequenceEqual(blockData)) // Check head.
                {
                    InterfaceSelectionDT = "NFC-A";
                    GetDriverState = true;
                    MCU_NFC_Scan_BT_Click(null, null);
                }
                if (flag && DALINFC_Head.SequenceEqual(blockData)) // Check head.
                {
                    InterfaceSelectionDT = "DALI-NFC";
                    GetDriverState = true;
                    DALI_NFC_Scan_BT_Click(null, null);
                }
            }
            if (!GetDriverState)
            {
                MessageBox.Show("Please check NFC eeprom or tag!");
            }
        }

        private void listViewLog_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the clear-log menu at the right-click point, given relative to the list
                // view.
                ListviewClearCMS.Show(listViewLog, e.Location);
            }
        }

        private void ClearLogItem_Click(object sender, EventArgs e)
        {
            listViewLog.Items.Clear();
        }

        /// <summary>
        /// Scans a DALI-NFC tag, handing user clicks to Empty_scan_BT_Click just as the NFC-B scan
        /// does. Unlike that scan, it rejects reader types other than FEIG and ST_CR95HF.
        /// </summary>
        private void DALI_NFC_Scan_BT_Click(object sender, EventArgs e)
        {
            bool flag = false;

            //check reader 
            if (ConnectionConfig.ReaderState() == null)
            {
                StatusNFCReader.Text = " | Reader status NOK |";
                StatusTAG.Text = "Tag not found | ";
                MessageBox.Show("Please connect NFC Reader first");
                return;
            }
            else
            {
                StatusNFCReader.Text = " | Reader status OK |";
            }
            Delay1(1);
            if (sender != null)// 对DT模式进行识别
            {
                Empty_scan_BT_Click(null, null);
                return;
            }
            Delay1(1);
            if (ConnectionConfig.ReaderState() == "FEIG")
            {
                flag = GetTagInfo();
                if (!flag)
                {
                    return;
                }
            }
            else if (ConnectionConfig.ReaderState() == "ST_CR95HF")
            {
                flag = ST_CR95HF_Set_Protocol();
                if (!flag)
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("Please connect NFC reader first!");
                return;
            }
            // These three reads fill stDCDevice, and the lookup below uses it. Device type 2 is
            // DALI-NFC and its subtype keys DriverClass.DALINFCDrivers; any other type shows its
            // number in the type box and blanks the name.
            DALI_ReadDeviceInfo();
            DALI_NFC_ReadFeatureCapability();
            DALI_ReadDCStartAddress();

            if (stDCDevice.ubDeviceType == 2)// DALI-NFC
            {
                if (DriverClass.DALINFCDrivers.Keys.Contains(stDCDevice.ubDeviceSubType))
                {
                    DALI_NFC_driver_name_TB.Text = DriverClass.DALINFCDrivers[stDCDevice.ubDeviceSubType];
                    DALI_NFC_driver_type_TB.Text = "DALI-NFC";
                }
                else
                {
                    DALI_NFC_driver_name_TB.Text = "The driver not in list, or please program NFC eeprom first";
                }
            }
            else
            {
                DALI_NFC_driver_name_TB.Text = " ";
                DALI_NFC_driver_type_TB.Text = stDCDevice.ubDeviceType.ToString();
            }
        }
    }
}
