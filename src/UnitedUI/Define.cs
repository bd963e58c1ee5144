/*
 * Holds the program's shared state as static members: channel limits, the logged-in role, open
 * form references, the chip ID, receive queues, the register controller and monitoring logs. Forms
 * and Packet read and write these directly through using static. FormChangeMonInterval clears its
 * own reference when it closes, and Packet checks such references for null before invoking into
 * them.
 */
using System.Collections.Generic;
using static UnitedUI.Packet;

namespace UnitedUI
{
    internal class Define
    {
        /// <summary>
        /// Packet reads MFM rows as MAX_CH_CNT + 4 = 21 columns, which matches its 21-slot MFM
        /// buffer, so changing this count changes the expected frame length too.
        /// </summary>
        public const int MAX_CH_CNT = 17;
        public const int DM_CH_IDX = 0;
        public const int MAX_MFM_CNT = 13;
        public const string REG_ADDR_CHIP_ID = "04";

        public static string Version { get; } = "V1.38";

        public static LoginIds LoginId = LoginIds.None;

        public static FormLogin T_FormLogin;

        public static string T_ComPort = "";

        public static volatile Class.GlobalVariables GV = new Class.GlobalVariables();

        public static int gByteChipId = 0x68;
        /// <summary>
        /// Computed once from gByteChipId, which is declared above and so is initialized first:
        /// 0x68 gives "68". Later changes to gByteChipId do not update this string.
        /// </summary>
        public static string T_ChipID = gByteChipId.ToString("X2");

        public static bool T_RegDebug = false;
        public static int T_AverageCnt = 1;

        public static int T_SenseLoop = 0;

        public static MDDisplay T_MDDisplay = MDDisplay.None;

        public enum LoginIds
        {
            None = -1,
            Engineer,
            Test,
            Work,
            Admin
        }

        public enum MDDisplay
        {
            None = -1,
            Touch, ALL
        }

        public delegate void DisplayMfmDelegate();
        public static MonitorData MonData { get; set; } 

        public static volatile System.Collections.Generic.Queue<string> T_RecvDataQue = new System.Collections.Generic.Queue<string>();
        public static volatile System.Collections.Generic.Queue<Packet> T_RPKQue = new System.Collections.Generic.Queue<Packet>();

        public static volatile bool m_percentFilter = false;
        public static bool PercentFilter
        {
            get => m_percentFilter;
            set
            {
                m_percentFilter = value;
            }
        }

        public static RegisterController RegControl => m_regControl;

        public static volatile bool T_MonMfm = false;
        public static bool T_MfmLogEnabled = false;
        public static volatile FormMain T_frmMain;
        public static volatile FormMfm T_frmMfm;
        public static FormChangeI2cSpeed T_FrmChangeI2cSpeed;
        public static FormChangeChipId T_FrmChangeChipId;
        /// <summary>
        /// Null while the dialog is closed; Packet checks this before invoking the interval display
        /// delegate.
        /// </summary>
        public static FormChangeMonInterval T_FrmChangeMonInterval;

        public static RegisterController m_regControl = new RegisterController();
        /// <summary>
        /// One threshold per channel, indexes 0 through 16.
        /// </summary>
        public static double[] T_Threshold = new double[MAX_CH_CNT];

        private static ADLib.MonitoringLog m_touchLog = new ADLib.MonitoringLog();
        private static ADLib.MonitoringLog m_percentLog = new ADLib.MonitoringLog();

        public static ADLib.MonitoringLog TouchLog
        {
            get => m_touchLog;
            set => m_touchLog = value;
        }

        public static ADLib.MonitoringLog PercentLog
        {
            get => m_percentLog;
            set => m_percentLog = value;
        }

        public static DisplayMfmDelegate displayMfm;

    }
}
