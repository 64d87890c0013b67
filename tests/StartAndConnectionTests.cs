/*
 * Checks the dialog from its start to its close: what Load shows, connecting to the server on
 * SPT_PORT or to a port where no server listens, and the --ip and --log options. It also covers
 * the log window button, failures to load the library or its functions, and unloading the library
 * on close. Each test builds its own DialogSession. The test that changes Module1.strDLLName sets
 * it back in a finally block so that later tests load the usual library.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Client_w_Stress;
using Xunit;

namespace Client_w_Stress.Tests
{
    public class StartAndConnectionTests
    {
        /// <summary>
        /// Binding port 0 lets the system pick an unused port, which is freed again at once, so a
        /// connection to it is expected to find no server.
        /// </summary>
        static int iFreePort()
        {
            TcpListener lsn = new TcpListener(IPAddress.Loopback, 0);
            lsn.Start();
            int iPort = ((IPEndPoint)lsn.LocalEndpoint).Port;
            lsn.Stop();
            return iPort;
        }

        [Fact]
        public void Start_ShowsLibraryVersionUnknownStateAndAnItemInEveryDropDown()
        {
            using (DialogSession ses = new DialogSession())
            {
                String strVersion = ses.Find<Label>("lblDLLVersion").Text;
                Assert.NotEqual("", strVersion);
                Assert.NotEqual("???", strVersion);
                // strGetState gives "???" when SPT_RI_GetState fails, so any other State text
                // means the call succeeded.
                Assert.NotEqual("???", ses.State);
                Assert.NotNull(ses.dlg.Icon);
                foreach (String strName in new[] { "cbxResolUnit", "cbxTimePerPixelUnit", "cbxTimePerImageUnit", "cbxStopReason", "cbxPulsePattern" })
                    Assert.True(ses.Find<ComboBox>(strName).SelectedIndex >= 0, strName);
                // Before any connection, Start is expected to be disabled.
                Assert.False(ses.Find<Button>("btnStartMeas").Enabled);
            }
        }

        [Fact]
        public void InitConnection_Local_TurnsIdleShowsServerVersionAndEnablesRun()
        {
            using (DialogSession ses = new DialogSession())
            {
                String strUnknown = ses.State;
                ses.Connect(DialogSession.iServerPort);

                Assert.NotEqual(strUnknown, ses.State);
                Assert.True(ses.Find<Button>("btnStartMeas").Enabled);
                Assert.False(ses.Find<Button>("btnStopMeas").Enabled);
                Assert.NotEqual("", ses.Find<Label>("lblSPTVersion").Text);
                Assert.Contains("Init Connection to 127.0.0.1:" + DialogSession.iServerPort + " : no error", ses.Memo);
            }
        }

        [Fact]
        public void InitConnection_NoServer_WritesErrorAndStateStaysUnknown()
        {
            using (DialogSession ses = new DialogSession())
            {
                // The state text before connecting is kept, to show that a failed connection
                // leaves it unchanged.
                String strUnknown = ses.State;
                int iPort = iFreePort();
                ses.Connect(iPort);

                // The error text after the address must contain "connect", and the state and the
                // disabled Start must stay as before.
                Assert.Matches("Init Connection to 127.0.0.1:" + iPort + " : .*connect", ses.Memo);
                Assert.Equal(strUnknown, ses.State);
                Assert.False(ses.Find<Button>("btnStartMeas").Enabled);
            }
        }

        [Fact]
        public void IpOption_SelectsOtherHostShowsTheOctetsAndReachesTheServer()
        {
            // CreateDialog parses each octet with Byte.Parse and packs them: (127 << 24) + (0 <<
            // 16) + (0 << 8) + 1 = 2130706433 goes to iLastNonLocalIP, and Other Host is checked.
            using (DialogSession ses = new DialogSession("--ip=127.0.0.1"))
            {
                Assert.True(ses.Find<RadioButton>("rbtnOtherHost").Checked);
                Assert.False(ses.Find<RadioButton>("rbtnLocal").Checked);
                Assert.Equal("127 0 0 1", String.Join(" ", new[] { 1, 2, 3, 4 }.Select(i => ses.Find<TextBox>("edtIPAdrFld" + i).Text)));
                ses.Connect(DialogSession.iServerPort);

                Assert.Contains("Init Connection to 127.0.0.1:" + DialogSession.iServerPort + " : no error", ses.Memo);
                Assert.True(ses.Find<Button>("btnStartMeas").Enabled);

                //! text pasted through the context menu (no key filter), a key, local and back : stored as 0 :
                TextBox edtFld4 = ses.Find<TextBox>("edtIPAdrFld4");
                edtFld4.Text = "ab";
                // OnKeyUp is protected, so reflection calls it with Backspace to run the field's
                // key handling on the pasted text.
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edtFld4, new object[] { new KeyEventArgs(Keys.Back) });
                ses.Find<RadioButton>("rbtnLocal").Checked = true;
                Assert.Equal("127.0.0.1", ses.Find<Label>("lblIPAdress").Text);
                ses.Find<RadioButton>("rbtnOtherHost").Checked = true;
                // Switching back rebuilds the address from the fields, where "ab" counts as 0.
                Assert.Equal("127.0.0.0", ses.Find<Label>("lblIPAdress").Text);
            }
        }

        [Fact]
        public void LogWindowToggles_AndTheLogFileHoldsTimestampedLinesOfTheCalls()
        {
            String strLog = Path.GetTempFileName();
            using (DialogSession ses = new DialogSession("--log=" + strLog))
            {
                Button btnLog = ses.Find<Button>("btnToggleLogWin");
                ses.Click("btnToggleLogWin");
                // The button's Tag is "1" while the window is shown and "0" while it is hidden,
                // and its text names the next action.
                Assert.Equal("1", btnLog.Tag);
                Assert.Equal("Hide &Log-Window", btnLog.Text);
                ses.Connect(DialogSession.iServerPort);
                ses.Click("btnToggleLogWin");
                Assert.Equal("0", btnLog.Tag);
                Assert.Equal("Show &Log-Window", btnLog.Text);
                Assert.Contains("Show Log-Window : no error", ses.Memo);
            }
            String[] astrLines = File.ReadAllLines(strLog);
            // Every log line must begin with a timestamp down to milliseconds, followed by a
            // space.
            Assert.All(astrLines, strLine => Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} ", strLine));
            Assert.Contains(astrLines, strLine => strLine.Contains("log window shown"));
            Assert.Contains(astrLines, strLine => strLine.Contains("Initialize 127.0.0.1:" + DialogSession.iServerPort));
        }

        [Fact]
        public void LogFileThatCantBeWritten_IsNamedInAnErrorBox()
        {
            // A directory with a new Guid in its name cannot exist, so the log file can't be
            // created; the dialog is expected to stay open.
            String strLog = Path.Combine(Path.GetTempPath(), "no-such-dir-" + Guid.NewGuid(), "stress.log");
            using (DialogSession ses = new DialogSession("--log=" + strLog))
            {
                Assert.Contains(strLog, ses.strMessageBoxText);
                Assert.True(ses.dlg.Visible);
            }
        }

        [Fact]
        public void MissingLibraryOrFunction_IsReportedAndTheWindowCloses()
        {
            try
            {
                //! a library, but none of the functions :
                foreach (String strLib in new[] { "No_Such_Library.dll", "libkernel32.so" })
                {
                    Module1.strDLLName = strLib;
                    using (DialogSession ses = new DialogSession())
                    {
                        Assert.Contains(strLib == "libkernel32.so" ? "SPT_RI_GetState" : strLib, ses.strMessageBoxText);
                        // After such a failure, the dialog is expected to be closed or hidden.
                        Assert.True(ses.dlg.IsDisposed || !ses.dlg.Visible);
                    }
                }
            }
            finally
            {
                Module1.strDLLName = "SPT_RI.dll";
            }
        }

        [Fact]
        public void Closing_FreesTheLibrary()
        {
            // On Linux, /proc/self/maps lists the files mapped into this process, so the library's
            // name appearing there shows it is still loaded.
            Func<bool> fLoaded = () => File.ReadAllText("/proc/self/maps").Contains("SPT_RI.dll");
            DialogSession ses = new DialogSession();
            Assert.True(fLoaded());
            // The session is disposed by hand, because the second check must follow the close.
            ses.Dispose();
            Assert.False(fLoaded());
        }
    }
}
