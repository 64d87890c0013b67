/*
 * Builds the dialog through Program.CreateDialog, shows it and drives it from the test thread. It
 * pumps Windows messages so that handlers, timers and the dialog's updates run between checks.
 * Program.CreateDialog stores the dialog in the static Module1.dlgMain, so test parallelization is
 * turned off: two live sessions would share that field.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Client_w_Stress;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Client_w_Stress.Tests
{
    /// <summary>
    /// The dialog as the start creates it, shown, against the stand-ins; the server stand-in listens on
    /// SPT_PORT (default 6000). Closing it frees the library, as the program does.
    /// </summary>
    sealed class DialogSession : IDisposable
    {
        /// <summary>
        /// int.Parse throws when SPT_PORT holds text that is not a number.
        /// </summary>
        public static readonly int iServerPort = int.Parse(Environment.GetEnvironmentVariable("SPT_PORT") ?? "6000");
        public readonly Client_LSM_SymPhoTime_Dlg dlg;
        public String strMessageBoxText;

        public DialogSession(params String[] astrArgs)
        {
            dlg = Program.CreateDialog(astrArgs);

            //! answers a message box that Load shows, keeping its text :
            var tmrAnswer = new System.Windows.Forms.Timer { Interval = 100 };
            // Show runs Load. A message box that Load opens runs its own modal loop, which still
            // dispatches this timer's ticks, so the box is found and closed instead of blocking
            // the test.
            tmrAnswer.Tick += (s, e) =>
            {
                Form frmBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dlg);
                if (frmBox == null) return;
                // Reflection joins every non-public string field of the box with spaces, so tests
                // search this text with Contains.
                strMessageBoxText = String.Join(" ", frmBox.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                                     .Where(fi => fi.FieldType == typeof(String)).Select(fi => fi.GetValue(frmBox)));
                frmBox.Close();
            };
            tmrAnswer.Start();
            dlg.Show();
            Pump(300);
            tmrAnswer.Dispose();
        }

        public T Find<T>(String strName) where T : Control { return (T)dlg.Controls.Find(strName, true)[0]; }
        public String Memo { get { return Find<TextBox>("memoResults").Text; } }
        public String State { get { return Find<TextBox>("edtState").Text; } }
        public void Click(String strName) { Find<Button>(strName).PerformClick(); Pump(50); }

        /// <summary>
        /// The condition is checked before any pumping, so one that is already true returns at
        /// once; false means iMs ran out.
        /// </summary>
        public bool WaitFor(Func<bool> fDone, int iMs = 8000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!fDone())
            {
                if (sw.ElapsedMilliseconds > iMs) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public void Pump(int iMs) { WaitFor(() => false, iMs); }

        public void Connect(int iPort)
        {
            Find<NumericUpDown>("sedtPort").Value = iPort;
            Click("btnInitConnection");
        }

        public void Dispose()
        {
            if (!dlg.IsDisposed) dlg.Close();
            dlg.Dispose();
            Pump(50);
        }
    }
}
