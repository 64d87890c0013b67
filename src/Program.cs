using System;
using System.Windows.Forms;

namespace Client_w_Stress
{
    public static class Program
    {
        /// <summary>
        /// Options :  --ip=A.B.C.D  (the server's address; selects "other host")   --log=FILE  (the library's log file)
        /// </summary>
        [STAThread]
        static void Main(String[] astrArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateDialog(astrArgs));

        }//Main


        /// <summary>
        /// Creates the dialog, hands it to Module1's callbacks and applies the options.
        /// </summary>
        public static Client_LSM_SymPhoTime_Dlg CreateDialog(String[] astrArgs)
        {
            Client_LSM_SymPhoTime_Dlg dlg = new Client_LSM_SymPhoTime_Dlg();
            Module1.dlgMain = dlg;

            dlg.strLogFileName = "";
            foreach (String strArg in astrArgs)
            {
                if (strArg.StartsWith("--log="))
                {
                    dlg.strLogFileName = strArg.Substring(6);
                }
                else if (strArg.StartsWith("--ip="))
                {
                    String[] astrOctets = strArg.Substring(5).Split('.');
                    dlg.iLastNonLocalIP = (   (Byte.Parse(astrOctets[0]) << 24)
                                            + (Byte.Parse(astrOctets[1]) << 16)
                                            + (Byte.Parse(astrOctets[2]) << 8)
                                            + Byte.Parse(astrOctets[3])
                                          );
                    dlg.rbtnOtherHost.Checked = true;
                }//if
            }//foreach

            //! other host : show the IP in the octet fields - local : store the fields' IP for a later switch :
            dlg.rbtnLocal_InvokeCheckedChanged();

            return dlg;

        }//CreateDialog

    }//class
}//namespace
