using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Client_w_Stress
{
    /// <summary>
    /// The remote-interface library: loaded from the program's folder, its functions bound by name
    /// (each public SPT_RI_ field below), and the feedback callbacks it calls on its own thread.
    /// </summary>
    public static unsafe class Module1
    {
        public static String strDLLName = "SPT_RI.dll";
        public static void* hDLL = null;

        //! the dialog the callbacks post to (set by the start) :
        public static Client_LSM_SymPhoTime_Dlg dlgMain;

        //! text buffers handed to the library :
        public const int iTextLen = 256;

        //! Init results :
        public const int iINIT_OK = 0;
        public const int iINIT_DLL_NOT_FOUND = 1;
        public const int iINIT_FUNCTION_MISSING = 2;
        public static String strMissingFunctions = "";

        //! status codes of SPT_RI_GetStatusText :
        public const int iSPT_RI_STATUS_UNKNOWN = 0;
        public const int iSPT_RI_STATUS_IDLE = 1;
        public const int iSPT_RI_STATUS_MEAS_RUNNING = 2;
        public const int iSPT_RI_STATUS_MEAS_TERMINATING = 3;

        //! feedback answers : continue, else 1 + iOnStopSendStopReasonIdx ("finished", "user brk.", "error") :
        public const int iANSWER_CONTINUE = 0;


        // kernel32 (off Windows the stand-in libkernel32.so beside the program) :
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        public static extern void* LoadLibrary(String strFileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(void* hModule, String strProcName);

        [DllImport("kernel32")]
        public static extern bool FreeLibrary(void* hModule);


        // library functions :
        public delegate int TextFunc(StringBuilder sbText);
        public delegate int CodeTextFunc(int iCode, StringBuilder sbText);
        public delegate int StringFunc(String strText);
        public delegate int VoidFunc();
        public delegate int InitializeFunc(String strHost, int iPort, StringBuilder sbServerVersion);
        public delegate int SetIntFunc(String strName, int iIdx, int iValue);
        public delegate int SetFloatFunc(String strName, int iIdx, double dValue);
        public delegate int SetStringFunc(String strName, String strValue);
        public delegate int ImageScanFunc(int bRecord, int iPixX, int iPixY, double dResolution, int bBidirectional,
                                          FeedbackValueCallback cbValue, FeedbackAnswerCallback cbAnswer);
        public delegate int PointMeasFunc(int bRecord, FeedbackValueCallback cbValue, FeedbackAnswerCallback cbAnswer);

        public static TextFunc SPT_RI_GetLibraryVersion;
        public static TextFunc SPT_RI_GetState;
        public static CodeTextFunc SPT_RI_GetStatusText;
        public static CodeTextFunc SPT_RI_GetErrorText;
        public static StringFunc SPT_RI_AssignLogFile;
        public static StringFunc SPT_RI_AddToLog;
        public static VoidFunc SPT_RI_ShowLogWindow;
        public static VoidFunc SPT_RI_HideLogWindow;
        public static InitializeFunc SPT_RI_Initialize;
        public static SetIntFunc SPT_RI_SetOptionalInt;
        public static SetFloatFunc SPT_RI_SetOptionalFloat;
        public static SetStringFunc SPT_RI_SetOptionalString;
        public static ImageScanFunc SPT_RI_RequestImageScan;
        public static PointMeasFunc SPT_RI_RequestPointMeas;
        public static VoidFunc SPT_RI_StopMeasurement;


        // feedback callbacks - kept referenced here for as long as the library may call them :
        public delegate void FeedbackValueCallback(int iRecNo, String strName, String strValue);
        public delegate int FeedbackAnswerCallback(int iRecNo);

        public static readonly FeedbackValueCallback cbFeedbackValue = OnFeedbackValue;
        public static readonly FeedbackAnswerCallback cbFeedbackAnswer = OnFeedbackAnswer;



        /// <summary>
        /// Loads the library and binds every SPT_RI_ field. A function the library lacks stays null
        /// and is named in strMissingFunctions.
        /// </summary>
        public static int Init()
        {
            int iResult = iINIT_OK;
            strMissingFunctions = "";

            hDLL = LoadLibrary(strDLLName);
            if (hDLL == null)
                return iINIT_DLL_NOT_FOUND;

            foreach (FieldInfo fiFunc in typeof(Module1).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (!fiFunc.Name.StartsWith("SPT_RI_"))
                    continue;

                IntPtr pFunc = GetProcAddress(hDLL, fiFunc.Name);
                if (pFunc == IntPtr.Zero)
                {
                    fiFunc.SetValue(null, null);
                    strMissingFunctions += " " + fiFunc.Name;
                    iResult = iINIT_FUNCTION_MISSING;
                }
                else
                {
                    fiFunc.SetValue(null, Marshal.GetDelegateForFunctionPointer(pFunc, fiFunc.FieldType));
                }//if
            }//foreach

            return iResult;

        }//Init


        public static String strGetErrorText(int iErrCode)
        {
            StringBuilder sbText = new StringBuilder(iTextLen);
            SPT_RI_GetErrorText(iErrCode, sbText);
            return sbText.ToString();

        }//strGetErrorText


        public static String strGetState()
        {
            StringBuilder sbText = new StringBuilder(iTextLen);
            return (0 == SPT_RI_GetState(sbText)) ? sbText.ToString() : "???";

        }//strGetState


        /// <summary>
        /// On the library's thread : one line per value, appended while the dialog has not shown the
        /// last post yet, else started anew. The server version is posted on its own.
        /// </summary>
        private static void OnFeedbackValue(int iRecNo, String strName, String strValue)
        {
            Client_LSM_SymPhoTime_Dlg dlg = dlgMain;
            String strLine = Environment.NewLine + "  Record " + iRecNo + " : " + strName + " = " + strValue;

            lock (dlg)
            {
                dlg.strResultMemo = dlg.bSyncResultMemo ? dlg.strResultMemo + strLine : strLine;
                dlg.bSyncResultMemo = true;

                if (strName == "ServerVersion")
                {
                    dlg.strServerVersion = strValue;
                    dlg.bSyncServerVersion = true;
                }//if
            }//lock

        }//OnFeedbackValue


        /// <summary>
        /// On the library's thread, at a record's end : continue, or - from record No. sedtNACKRecords
        /// on, when "Stop on Feedback" is checked - the chosen stop reason, marked by iStopFired = 1.
        /// </summary>
        private static int OnFeedbackAnswer(int iRecNo)
        {
            Client_LSM_SymPhoTime_Dlg dlg = dlgMain;

            if (dlg.chkFeedbackConditionedStop.Checked && (iRecNo >= dlg.sedtNACKRecords.Value))
            {
                dlg.iStopFired = 1;
                return 1 + dlg.iOnStopSendStopReasonIdx;
            }//if

            return iANSWER_CONTINUE;

        }//OnFeedbackAnswer

    }//class
}//namespace
