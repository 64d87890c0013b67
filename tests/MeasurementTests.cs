/*
 * Runs measurements on a session connected to the server on SPT_PORT and checks the result memo,
 * whose feedback lines Module1.OnFeedbackValue builds as "Record N : Name = Value". The tests
 * cover an image scan stopped by the user, a point measurement, the auto-stop timer, the stop
 * answered from the feedback callback, and restarts after either stop. Each test waits with
 * DialogSession.WaitFor for a memo line or an enabled Start button. Where a log file is given, it
 * is read after the using block has closed the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Client_w_Stress.Tests
{
    public class MeasurementTests
    {
        /// <summary>
        /// Regex.Escape makes the part match literally, so characters such as "." or "[" are not
        /// patterns; the count is of non-overlapping occurrences.
        /// </summary>
        static int iCount(String strText, String strPart) { return Regex.Matches(strText, Regex.Escape(strPart)).Count; }

        //! connected to the server stand-in, idle :
        static DialogSession Connected(params String[] astrArgs)
        {
            DialogSession ses = new DialogSession(astrArgs);
            ses.Connect(DialogSession.iServerPort);
            // A disabled Start here means the connection failed, so the test stops at once rather
            // than at a later wait that times out.
            Assert.True(ses.Find<Button>("btnStartMeas").Enabled);
            return ses;
        }

        /// <summary>
        /// Sets Checked directly, without raising a click.
        /// </summary>
        static void Check(DialogSession ses, String strName) { ses.Find<CheckBox>(strName).Checked = true; }

        [Fact]
        public void ImageScan_SendsEachValueInSI_ShowsEachRecordOnce_AndStopsByUser()
        {
            using (DialogSession ses = Connected())
            {
                ses.Find<NumericUpDown>("sedtPixX").Value = 128;
                ses.Find<ComboBox>("cbxResolUnit").SelectedIndex = 2;            // nm
                Check(ses, "chkTimePerPixel");
                ses.Find<NumericUpDown>("sedtTimePerPixel").Value = 5;           // µs
                Check(ses, "chkTimePerImage");
                ses.Find<NumericUpDown>("sedtTimePerImage").Value = 250;
                ses.Find<ComboBox>("cbxTimePerImageUnit").SelectedIndex = 1;     // ms
                Check(ses, "chkFilename");
                ses.Find<TextBox>("edtFilename").Text = "scan1";
                Check(ses, "chkGroupname");
                ses.Find<TextBox>("edtGroupname").Text = "grpA";
                Check(ses, "chkComment");
                ses.Find<TextBox>("edtComment").Text = "first\r\nsecond";
                Check(ses, "chkLaserInfos");
                Check(ses, "chkLaserOn2");

                ses.Click("btnStartMeas");
                // Waiting for record 4's Elapsed line makes sure several records have passed
                // before the checks; on timeout the memo becomes the failure message.
                Assert.True(ses.WaitFor(() => ses.Memo.Contains("Record 4 : Elapsed")), ses.Memo);

                String strMemo = ses.Memo;
                // The values are expected in SI units: 5 µs becomes 5E-06 s and 250 ms becomes
                // 0.25 s.
                Assert.Contains("TimePerPixel = 5E-06 : no error", strMemo);
                Assert.Contains("TimePerImage = 0.25 : no error", strMemo);
                Assert.Contains("RepetitionRate = 80000000 : no error", strMemo);
                Assert.Contains("LaserOn[1] = 1 : no error", strMemo);
                Assert.Contains("LaserIntensity[1] = 40 : no error", strMemo);
                // Only the X pixel count is set, yet the request reads 128 x 128, and record 1
                // reports 128 * 128 = 16384 pixels.
                Assert.Contains("Image scan request (record 1, 128 x 128, 3.2E-08 m, monodirectional) : no error", strMemo);
                Assert.Contains("Record 1 : Pixels = 16384", strMemo);
                // The file name is expected as the group name, a slash, the file name and the .ptu
                // ending.
                Assert.Contains("Record 1 : File = grpA/scan1.ptu", strMemo);
                Assert.Contains("Record 1 : Laser2 = on 40 %", strMemo);
                Assert.True(ses.Find<Button>("btnStopMeas").Enabled);

                ses.Click("btnStopMeas");
                Assert.True(ses.WaitFor(() => ses.Find<Button>("btnStartMeas").Enabled), ses.Memo);

                strMemo = ses.Memo;
                Assert.Contains("Measurement stopped by user", strMemo);
                Assert.Contains("Stop request : no error", strMemo);
                // The version label must equal the value in record 1's ServerVersion line; Trim
                // drops a trailing carriage return that the regex's . captures where lines end
                // with \r\n.
                Assert.Equal(ses.Find<Label>("lblSPTVersion").Text, Regex.Match(strMemo, "Record 1 : ServerVersion = (.*)").Groups[1].Value.Trim());
                // iLast is the highest record with an Elapsed line. Every record up to it must
                // show its Pixels line exactly once, so the memo neither repeats nor drops lines
                // between the dialog's posts.
                int iLast = Regex.Matches(strMemo, @"Record (\d+) : Elapsed").Cast<Match>().Max(m => int.Parse(m.Groups[1].Value));
                for (int i = 1; i <= iLast; i++)
                    Assert.Equal(1, iCount(strMemo, "Record " + i + " : Pixels = 16384"));
                Assert.Equal(1, iCount(strMemo, "ServerVersion"));
            }
        }

        [Fact]
        public void PointMeasurement_ShowsRecordsAndStops()
        {
            using (DialogSession ses = Connected())
            {
                ses.Find<RadioButton>("rbtnPointMeas").Checked = true;
                Check(ses, "chkTestMeas");
                Check(ses, "chkTimePerPixel");

                ses.Click("btnStartMeas");
                Assert.True(ses.WaitFor(() => ses.Memo.Contains("Record 2 : Elapsed")), ses.Memo);
                ses.Click("btnStopMeas");
                Assert.True(ses.WaitFor(() => ses.Find<Button>("btnStartMeas").Enabled), ses.Memo);

                // A test measurement is not recorded, so the request carries record 0.
                Assert.Contains("Point measurement request (record 0) : no error", ses.Memo);
                Assert.Contains("Record 1 : Pixels = 1", ses.Memo);
                Assert.Contains("Record 1 : File = (test measurement, not recorded)", ses.Memo);
                // The time per pixel option is checked, yet it is expected not to be sent for a
                // point measurement.
                Assert.DoesNotContain("TimePerPixel", ses.Memo);
                Assert.Contains("Measurement stopped by user", ses.Memo);
            }
        }

        [Fact]
        public void StopAfterSeconds_TheTimerStopsTheRun_AndWithRestartTheNextOneStarts()
        {
            String strLog = Path.GetTempFileName();
            using (DialogSession ses = Connected("--log=" + strLog))
            {
                Check(ses, "chkAutoStop");
                ses.Find<NumericUpDown>("sedtAutoStopTime").Value = 1;
                Check(ses, "chkRestart");

                ses.Click("btnStartMeas");
                // Two timer stops prove that Restart started a further run after the first timer
                // stop.
                Assert.True(ses.WaitFor(() => iCount(ses.Memo, "Measurement stopped by timer") >= 2), ses.Memo);
                ses.Find<CheckBox>("chkRestart").Checked = false;
                // Equal counts of armed and fired timers show that no auto-stop is still pending
                // once the run has ended.
                Assert.True(ses.WaitFor(() => ses.Find<Button>("btnStartMeas").Enabled
                                              && iCount(ses.Memo, "Auto-Stop timer fired") == iCount(ses.Memo, "Auto-Stop armed")), ses.Memo);

                Assert.Contains("Auto-Stop timer fired after 1000 ms", ses.Memo);
                Assert.DoesNotContain("stopped by user", ses.Memo);
            }
            Assert.Contains("Measurement stopped by timer", File.ReadAllText(strLog));
        }

        [Fact]
        public void StopOnFeedbackNo3_WithError_EndsTheRunAfterRecord3()
        {
            String strLog = Path.GetTempFileName();
            using (DialogSession ses = Connected("--log=" + strLog))
            {
                Check(ses, "chkFeedbackConditionedStop");
                // With 3, OnFeedbackAnswer answers continue for records 1 and 2, and for record 3
                // answers 1 + the stop reason index; the log is expected to name that answer
                // "error".
                ses.Find<NumericUpDown>("sedtNACKRecords").Value = 3;
                ses.Find<ComboBox>("cbxStopReason").SelectedIndex = 2;  // error

                ses.Click("btnStartMeas");
                Assert.True(ses.WaitFor(() => ses.Memo.Contains("Measurement stopped by feedback")), ses.Memo);
                Assert.True(ses.WaitFor(() => ses.Find<Button>("btnStartMeas").Enabled), ses.Memo);

                Assert.Contains("Record 3 : Elapsed", ses.Memo);
                Assert.DoesNotContain("Record 4 :", ses.Memo);
                // The run is expected to end through the callback's answer, without a Stop
                // request.
                Assert.DoesNotContain("Stop request", ses.Memo);
            }
            String strLogText = File.ReadAllText(strLog);
            Assert.Contains("answer to record 2: continue", strLogText);
            Assert.Contains("answer to record 3: error", strLogText);
        }

        [Fact]
        public void RestartAfterFeedbackStop_RunsFollowEachOtherUntilUnchecked()
        {
            using (DialogSession ses = Connected())
            {
                Check(ses, "chkFeedbackConditionedStop");
                // With 1, the answer to the first record already stops each run.
                ses.Find<NumericUpDown>("sedtNACKRecords").Value = 1;
                Check(ses, "chkRestart");

                ses.Click("btnStartMeas");
                Assert.True(ses.WaitFor(() => iCount(ses.Memo, "Measurement stopped by feedback") >= 3), ses.Memo);
                ses.Find<CheckBox>("chkRestart").Checked = false;
                // Equal counts of feedback stops and scan requests mean that every started run has
                // ended.
                Assert.True(ses.WaitFor(() => ses.Find<Button>("btnStartMeas").Enabled
                                              && iCount(ses.Memo, "stopped by feedback") == iCount(ses.Memo, "Image scan request")), ses.Memo);
                int iRuns = iCount(ses.Memo, "Image scan request");
                // A further second with no new request shows that no restart is still pending.
                ses.Pump(1000);
                Assert.Equal(iRuns, iCount(ses.Memo, "Image scan request"));
            }
        }
    }
}
