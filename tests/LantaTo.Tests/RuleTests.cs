/*
 * Tests the guard rules of the tag tool by driving its forms through `App`: button clicks, typed
 * text, and dialogs raised inside `Answering`. Each test then checks three things: the log's last
 * line, the counted dialogs, and the tag file on disk. Most tests scan before reading or writing,
 * because the panels under test are reached through a scan. Refusals are proved by comparing the
 * tag file, or a single block, before and after the action.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LantaTo.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// These are const rather than static fields because C# allows only constants as InlineData
        /// attribute arguments.
        /// </summary>
        private const string FEIG = JobTests.FEIG, ST = JobTests.ST;

        /// <summary>
        /// Each row gives a sub type, its min and max limits, and a current that lies inside those
        /// limits.
        /// </summary>
        [Theory]
        [InlineData(1, 250, 700, 280)]
        [InlineData(2, 120, 400, 200)]
        [InlineData(3, 120, 400, 215)]
        public void NfcBCurrentWrittenInMilliampsReadsBackTheSame(int subType, int min, int max, int milliamps)
        {
            Ui.Run(() =>
            {
                using (var app = new App(ST, Tags.NfcB(subType, min, max, 0)))
                {
                    app.Click("NFC_PWM_scan_button");
                    app.Type("NFC_PWM_AOC", milliamps.ToString());
                    app.Click("NFC_PWM_WriteAOC_BT");
                    // Overwriting the box with the minimum first means the final assert can only
                    // pass if the read really replaces the text.
                    app.Type("NFC_PWM_AOC", min.ToString());
                    app.Click("NFC_PWM_ReadAOC_BT");
                    Assert.Equal(milliamps.ToString(), app.Text("NFC_PWM_AOC"));
                    Assert.Equal("Read AOC success!", app.Log.Last());
                }
            });
        }

        /// <summary>
        /// A tag whose min and max are both 0 should switch the panel to percent: 1 to 100, with
        /// the percentage box hidden.
        /// </summary>
        [Fact]
        public void NfcBTagWithoutLimitsWorksInPercent()
        {
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, Tags.NfcB(1, 0, 0, 0)))
                {
                    app.Click("NFC_PWM_scan_button");
                    Assert.Equal(new[] { "1", "100", "%", " 1% ", " 100% " }, new[] { "NFC_PWM_Min_label", "NFC_PWM_Max_label",
                        "NFC_PWM_AOC_unit_label", "NFC_PWM_MinCurrent_TB", "NFC_PWM_MaxCurrent_TB" }.Select(app.Text));
                    Assert.False(app.Get<TextBox>("NFC_PWM_Percentage").Visible);
                    app.Type("NFC_PWM_AOC", "40");
                    app.Click("NFC_PWM_WriteAOC_BT");
                    // Typing 100 before the read ensures the expected 40 comes from the tag, not
                    // from the earlier typing.
                    app.Type("NFC_PWM_AOC", "100");
                    app.Click("NFC_PWM_ReadAOC_BT");
                    Assert.Equal("40", app.Text("NFC_PWM_AOC"));
                }
            });
        }

        /// <summary>
        /// Block 124 gets a header value the scan is not expected to recognise, so the scan should
        /// end in exactly one dialog and leave the empty panels showing.
        /// </summary>
        [Fact]
        public void TagWithoutAKnownHeaderKeepsTheEmptyPanels()
        {
            var tag = Tags.NfcA();
            tag[124] = "444E4358";
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, tag))
                {
                    app.Answering(() => app.Click("Empty_scan_BT"));
                    Assert.Single(app.Dialogs);
                    Assert.True(app.Shows("Empty_left_panel", "Empty_right_panel"));
                }
            });
        }

        [Theory]
        [InlineData(FEIG)]
        [InlineData(ST)]
        public void ScanWithNoTagInTheFieldAsksToComeCloser(string reader)
        {
            Ui.Run(() =>
            {
                using (var app = new App(reader, Tags.NfcA()))
                {
                    // NFC_TAG is cleared after the App is built, and the test expects the scan to
                    // report that no tag is close.
                    Environment.SetEnvironmentVariable("NFC_TAG", null);
                    app.Answering(() => app.Click("Empty_scan_BT"));
                    Assert.Contains("Please close to tag!", app.Log);
                    Assert.Single(app.Dialogs);
                    Assert.True(app.Shows("Empty_left_panel", "Empty_right_panel"));
                }
            });
        }

        /// <summary>
        /// Each row lists the tag family, the write button and XML box used, then the driver type,
        /// sub type, element and value put into the XML, and finally the expected refusal. The
        /// NFC-B row with sub type "01" expects a sub type mismatch against a tag built with sub
        /// type 1.
        /// </summary>
        [Theory]
        [InlineData("NFC-A", "WriteAOC", "TB_NFCA_AOC_XML", "NFC-B", "1", "AOC", "400", "Driver type not match!")]
        [InlineData("NFC-A", "WriteAOC", "TB_NFCA_AOC_XML", "NFC-A", "2", "AOC", "400", "Driver sub type not match!")]
        [InlineData("NFC-A", "WriteAOC", "TB_NFCA_AOC_XML", "NFC-A", "1", "AOC", "800", "AOC in XML out of range !")]
        [InlineData("NFC-A", "WriteZTV", "TB_NFCA_ZTV_XML", "NFC-A", "1", "ZTV", "101", "ZTV in XML out of range !")]
        [InlineData("NFC-B", "NFC_PWM_WriteAOC_BT", "TB_NFC_PWM_XML", "NFC-B", "01", "AOC", "400", "Driver sub type not match!")]
        [InlineData("NFC-B", "NFC_PWM_WriteAOC_BT", "TB_NFC_PWM_XML", "NFC-B", "1", "AOC", "200", "AOC in XML out of range !")]
        [InlineData("DALI-NFC", "DALI_Write_AOC_BT", "TB_DALI_XML", "NFC-A", "1", "AOC", "400", "Driver type not match!")]
        [InlineData("DALI-NFC", "DALI_Write_AOC_BT", "TB_DALI_XML", "DALI-NFC", "1", "AOC", "20", "AOC in XML out of range !")]
        public void XmlForAnotherDriverOrOutOfRangeIsRefused(string tagFamily, string write, string xmlBox,
            string driverType, string subType, string element, string value, string refusal)
        {
            var tag = Tags.Of(tagFamily);
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, tag))
                {
                    app.Click("Empty_scan_BT");
                    // The tag file is snapshotted before the refused write, so the last assert can
                    // show the tag was not touched.
                    string before = File.ReadAllText(app.TagPath);
                    app.Click("TSM_XML");
                    app.Get<TextBox>(xmlBox).Text = App.Xml(driverType, subType, element, value);
                    app.Click(write);
                    Assert.Equal(refusal, app.Log.Last());
                    Assert.Equal(before, File.ReadAllText(app.TagPath));
                }
            });
        }

        /// <summary>
        /// Three mistakes each expect one dialog: a scan with no reader, an NFC-B read before any
        /// scan, and an XML-mode write with no file chosen.
        /// </summary>
        [Fact]
        public void MistakesThatEndInAMessageChangeNothing()
        {
            Ui.Run(() =>
            {
                using (var app = new App(null, Tags.NfcB(1, 250, 700, 5099)))
                {
                    string before = File.ReadAllText(app.TagPath);
                    // The reader is null at this point, so the status strip is expected to show
                    // NOK.
                    app.Answering(() => app.Click("Empty_scan_BT"));                // no reader connected
                    Assert.Equal(" | Reader status NOK |", app.Get<ToolStripItem>("StatusNFCReader").Text);
                    app.Connect(ST);
                    app.Answering(() => app.Click("NFC_PWM_ReadAOC_BT"));           // NFC-B read before a scan
                    app.Click("NFC_PWM_scan_button");
                    app.Click("TSM_XML");
                    app.Answering(() => app.Click("NFC_PWM_WriteAOC_BT"));          // XML mode, no file chosen
                    Assert.Equal(3, app.Dialogs.Count);
                    // Neither a block write nor a successful read may appear in the log after
                    // these three mistakes.
                    Assert.DoesNotContain(app.Log, line => line.StartsWith("Write Block") || line == "Read AOC success!");
                    Assert.Equal(before, File.ReadAllText(app.TagPath));
                }
            });
        }

        [Fact]
        public void OutOfRangeCurrentIsShownRedAndNotWritten()
        {
            var tag = Tags.NfcA();
            // Block 16 is set to a value expected to read back as 800, which is above the 700 top
            // of the track bar.
            tag[16] = "03200000";
            Ui.Run(() =>
            {
                using (var app = new App(FEIG, tag))
                {
                    app.Click("Empty_scan_BT");
                    app.Click("ReadAOC");
                    Assert.Equal("800", app.Text("AOC_value"));
                    Assert.Equal(Color.Red, app.Get<TextBox>("AOC_value").BackColor);
                    // The track bar is expected to hold its 700 maximum while the text box shows
                    // the real 800 in red.
                    Assert.Equal(700, app.Get<TrackBar>("AOCtrackBar").Value);
                    Assert.Equal("Read AOC out of range!", app.Log.Last());

                    app.Get<TextBox>("AOC_value").Text = "900";
                    // Writing 900 should give one dialog, and block 16 must keep its old value.
                    app.Answering(() => app.Click("WriteAOC"));
                    Assert.Single(app.Dialogs);
                    Assert.Equal("03200000", app.Block(16));
                }
            });
        }

        [Fact]
        public void WriteThatDoesNotReadBackShowsWhatTheTagHolds()
        {
            Ui.Run(() =>
            {
                using (var app = new App(ST, Tags.NfcA()))
                using (var keepOldValue = new System.Windows.Forms.Timer { Interval = 1 })
                {
                    app.Click("Empty_scan_BT");
                    // Any value written to block 16 is reverted, so the check after the write sees
                    // the old content.
                    keepOldValue.Tick += (s, e) => { if (app.Block(16) != "015E0000") app.SetBlock(16, "015E0000"); };
                    keepOldValue.Start();
                    app.Type("AOC_value", "500");
                    app.Click("WriteAOC");
                    Assert.Equal("Write AOC failed !", app.Log.Last());
                    // After the failed write, the box is expected to show the 350 the tag still
                    // holds, not the 500 that was typed.
                    Assert.Equal("350", app.Text("AOC_value"));
                    Assert.Equal(Color.Red, app.Get<TextBox>("AOC_value").BackColor);
                }
            });
        }
    }
}
