/*
 * Parses and builds the serial frames exchanged with the hardware. Outgoing frames are "@" plus a
 * two-letter code, data and "#", and received frames are read by position in the same layout.
 * RecvSet takes the code, maps it to a Kinds value in _set_pkkind, and then lets _set_pk split the
 * data into fields. Some kinds also push their results into shared state, such as MonData,
 * RegControl, GV.JigRelay or an open dialog through Invoke. GetSendPacketString builds outgoing
 * frames from the code table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static UnitedUI.Define;

namespace UnitedUI
{
    internal class Packet
    {
        /// <summary>
        /// False for unknown codes and for data that fails to parse; a new Packet built from a
        /// frame shorter than four chars keeps the default false.
        /// </summary>
        private bool m_bPKData;
        private string m_sRecv;
        private Kinds m_PKKind = Kinds.None;


        private string m_sHead;
        private string m_sData;

        public string JigLibVer
        {
            get => m_jigLibVer;
            set => m_jigLibVer = value;
        }

        public bool IsPacket => m_bPKData;
        public Kinds Kind => m_PKKind;

        private string m_sTouch;

        private string m_sChStr;
        private string m_sPercent;

        private int m_iRCnt;
        private string m_sRegData;

        private string m_sChipID;

        private int m_iMfmNo;
        public string[] VerifyResult { get; } = new string[3];

        private string[] m_asMfmData = new string[21];

        private string m_sSucc;

        private string m_sFWVer;
        private string m_sMakeDate;
        private string m_sFWTargetIC;

        private string m_jigLibVer;
        private ushort m_jigI2cSpeed;
        private ushort m_monInterval;

        public string Channel => m_sChStr;
        public string Percent => m_sPercent;

        public int RCount => m_iRCnt;
        public string RegData => m_sRegData;

        public string ChipID => m_sChipID;

        public string Succ => m_sSucc;

        public string Touch => m_sTouch;

        public string FWVersion => m_sFWVer;
        public string FWMakeDate => m_sMakeDate;
        public string FWTargetIC => m_sFWTargetIC;

        public Packet(string recvdata)
        {
            RecvSet(recvdata);
        }

        public virtual void RecvSet(string recvdata)
        {
            m_sRecv = recvdata;

            // A frame shorter than four chars, such as "$#", has no code and is no packet.
            if (m_sRecv.Length < 4)
            {
                return;
            }

            // Chars 1 and 2, after the leading marker, are the code, e.g. "MR" in "@MR0064#".
            m_sHead = m_sRecv.Substring(1, 2);

            _set_pkkind();

            // Drops the marker, the code and one trailing char, so "@RT1234#" gives data "1234".
            m_sData = m_sRecv.Substring(3, m_sRecv.Length - 2 -2);

            _set_pk();
        }

        private void _set_pkkind()
        {
            // Set first so every listed code counts as a packet; in this switch only the default
            // case clears it.
            m_bPKData = true;

            switch (m_sHead)
            {
                case "RT":
                    m_PKKind = Kinds.RegMonTouch;
                    break;
                case "RP":
                    m_PKKind = Kinds.RegMonPercent;
                    break;
                case "RO":
                    m_PKKind = Kinds.RegMonPercentOneCh;
                    break;
                case "RM":
                    m_PKKind = Kinds.RegMonMfm;
                    break;
                case "RR":
                    m_PKKind = Kinds.RegRead;
                    break;
                case "RW":
                    m_PKKind = Kinds.RegWrite;
                    break;
                case "RC":
                    m_PKKind = Kinds.RegReadChipId;
                    break;
                case "RH":
                    m_PKKind = Kinds.RegWriteChipId;
                    break;
                case "RA":
                    m_PKKind = Kinds.RegReadBaseInfo;
                    break;
                case "RI":
                    m_PKKind = Kinds.RegSwReset;
                    break;
                case "RX":
                    m_PKKind = Kinds.RegSingleRead;
                    break;
                case "RY":
                    m_PKKind = Kinds.RegSingleWrite;
                    break;
                case "MR":
                    m_PKKind = Kinds.MonReadMonInterval;
                    break;
                case "MW":
                    m_PKKind = Kinds.MonSetMonInterval;
                    break;
                case "HR":
                    m_PKKind = Kinds.HwReadRelayStatus;
                    break;
                case "HW":
                    m_PKKind = Kinds.HwSetRelayStatus;
                    break;
                case "HF":
                    m_PKKind = Kinds.HwReadJigFwVer;
                    break;
                case "HL":
                    m_PKKind = Kinds.HwReadJigLibVer;
                    break;
                case "HD":
                    m_PKKind = Kinds.HwReadJigI2cSpeed;
                    break;
                case "HP":
                    m_PKKind = Kinds.HwSetJigI2cSpeed;
                    break;
                default:
                    m_bPKData = false;
                    break;
            }
        }

        private void _set_pk()
        {
            try
            {
                switch (m_PKKind)
                {
                    case Kinds.RegMonTouch:
                        m_sTouch = m_sData;
                        break;
                    case Kinds.RegMonPercent:
                        // The first two chars are the channel, and the six chars after a two-char
                        // gap are the percent, so data "03xx123456" gives channel "03" and percent
                        // "123456".
                        m_sChStr = m_sData.Substring(0, 2);
                        m_sPercent = m_sData.Substring(4, 6);
                        break;
                    case Kinds.RegMonPercentOneCh:
                        // Unlike RP there is no gap here: the channel comes first, then six
                        // percent chars.
                        m_sChStr = m_sData.Substring(0, 2);
                        m_sPercent = m_sData.Substring(2, 6);
                        break;

                    case Kinds.RegMonMfm:
                        // The MFM number arrives as one-based hex, so "01" becomes row 0 for
                        // MonData.
                        m_iMfmNo = Convert.ToInt16(m_sData.Substring(0, 2), 16) - 1;

                        // Reads 21 eight-char columns after the two-char row number, so the data
                        // needs at least 2 + 21 * 8 = 170 chars. A shorter frame throws and the
                        // catch marks the packet invalid, after the earlier columns have already
                        // been stored in MonData.
                        for (int clmIndex = 0; clmIndex < Define.MAX_CH_CNT + 4; clmIndex++)
                        {
                            m_asMfmData[clmIndex] = m_sData.Substring(2 + (clmIndex * 8), 8);

                            MonData.SetMfmData(clmIndex, m_iMfmNo, m_asMfmData[clmIndex]);
                        }
                        break;

                    case Kinds.RegReadBaseInfo:
                    case Kinds.RegRead:
                        // The first two hex chars are the register count. "FF" would parse as 255,
                        // so it is checked as a string and, like zero, marks failure with count -1
                        // and "F". Any count above zero yields "S" and the rest of the data as
                        // register bytes.
                        m_iRCnt = Convert.ToInt16(m_sData.Substring(0, 2), 16);

                        if (m_sData.Substring(0, 2) == "FF" || m_iRCnt == 0)
                        {
                            m_iRCnt = -1;
                            m_sSucc = "F";
                        }
                        if (m_iRCnt > 0)
                        {
                            m_sSucc = "S";
                            m_sRegData = m_sData.Substring(2);
                        }
                        break;
                    case Kinds.RegSingleRead:
                        m_sSucc = "S";
                        // Data is one address byte then one value byte, e.g. "04A1" gives address
                        // "04" and value "A1", which are then passed to ForceSetVal.
                        RegControl.OneByteAddr = m_sData.Substring(0, 2);
                        RegControl.OneByteVal = m_sData.Substring(2, 2);

                        RegControl.ForceSetVal(RegControl.OneByteAddr, RegControl.OneByteVal);
                        break;
                    case Kinds.RegWrite:
                        // The first char is the result flag, followed by three two-char verify
                        // fields.
                        m_sSucc = m_sData.Substring(0, 1);
                        VerifyResult[0] = m_sData.Substring( 1, 2);
                        VerifyResult[1] = m_sData.Substring( 3, 2);
                        VerifyResult[2] = m_sData.Substring( 5, 2);
                        break;

                    case Kinds.RegReadChipId:
                    case Kinds.RegWriteChipId:
                        m_sChipID = m_sData.Substring(0, 2);
                        break;

                    case Kinds.HwReadRelayStatus:
                        // The whole data string is handed to the relay state in GV without being
                        // split here.
                        GV.JigRelay.Set(m_sData);
                        break;

                    case Kinds.HwReadJigFwVer:
                        // Five chars of version, eight chars of make date, and the rest is the
                        // target IC.
                        m_sFWVer = m_sData.Substring(0, 5);
                        m_sMakeDate = m_sData.Substring(5, 8);
                        m_sFWTargetIC = m_sData.Substring(13);
                        break;

                    case Kinds.HwReadJigLibVer:
                        m_jigLibVer = m_sData;
                        break;

                    case Kinds.HwReadJigI2cSpeed:
                    case Kinds.HwSetJigI2cSpeed:
                        // The whole data part is one hex number; a non-hex value or one wider than
                        // 16 bits throws into the catch. Invoke runs the display on the dialog's
                        // UI thread, and only while the dialog reference is set.
                        m_jigI2cSpeed = Convert.ToUInt16(m_sData, 16);
                        if (T_FrmChangeI2cSpeed != null)
                        {
                            T_FrmChangeI2cSpeed.Invoke(GV.delDisplaySpeed, m_jigI2cSpeed);
                        }
                        break;

                    case Kinds.MonReadMonInterval:
                    case Kinds.MonSetMonInterval:
                        // Same as the I2C speed case: "0064" gives 100, which is shown in the
                        // interval dialog if it is open.
                        m_monInterval = Convert.ToUInt16(m_sData, 16);
                        if (T_FrmChangeMonInterval != null)
                        {
                            T_FrmChangeMonInterval.Invoke(GV.delDisplayMonInterval, m_monInterval);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the data that failed and clears the flag, so IsPacket reports the frame as
                // not a packet.
                ADLib.SystemLog.ERROUT($"[Packet][_set_pk() : {m_sData}]");
                ADLib.SystemLog.ExceptionLog(ex);
                m_bPKData = false;
            }
        }

        public static string GetSendPacketString(params object[] args)
        {
            string szData = "";

            Kinds packet = (Kinds)args[0];

            // Takes the code at the enum's numeric position in the table, so the table's entries
            // have to stay in the same order as Kinds: MonSetMonInterval is 13, and the fourteenth
            // entry is "MW".
            string szKind = m_dicPacket.ElementAt((int)args[0]).Key;

            switch (packet)
            {
                case Kinds.RegReadBaseInfo:
                case Kinds.RegWriteChipId:
                case Kinds.RegRead:
                case Kinds.RegWrite:
                case Kinds.RegSingleRead:
                case Kinds.RegSingleWrite:
                case Kinds.MonSetMonInterval:
                case Kinds.HwSetRelayStatus:
                case Kinds.HwSetJigI2cSpeed:
                    // These kinds take ready-made data text as the second argument, e.g. a
                    // four-hex-digit interval.
                    szData = (string)args[1];
                    break;
                case Kinds.RegMonMfm:
                case Kinds.RegMonPercentOneCh:
                case Kinds.RegMonPercent:
                case Kinds.RegMonTouch:
                    // <arg[1] is_enable_change measuring status>
                    szData = (bool)args[1] ? "E" : "D";
                    break;
            }

            // Kinds with no case, such as MonReadMonInterval, send an empty data part: "@MR#".
            return "@" + szKind + szData + "#";
        }

        /// <summary>
        /// Maps codes to kinds for outgoing frames only. Incoming codes are matched in
        /// _set_pkkind's own switch, so a new code has to be added in both places and in Kinds at
        /// the same position.
        /// </summary>
        private static Dictionary<string, Kinds> m_dicPacket = new Dictionary<string, Kinds>()
        {
            { "RA", Kinds.RegReadBaseInfo } , { "RC", Kinds.RegReadChipId },
            { "RH", Kinds.RegWriteChipId  } , {"RI", Kinds.RegSwReset },

            {"RM", Kinds.RegMonMfm }, { "RO", Kinds.RegMonPercentOneCh } , { "RP", Kinds.RegMonPercent } ,
            {"RR", Kinds.RegRead }, {"RT", Kinds.RegMonTouch }, {"RW", Kinds.RegWrite },
            {"RX", Kinds.RegSingleRead }, {"RY", Kinds.RegSingleWrite },
            {"MR", Kinds.MonReadMonInterval }, {"MW", Kinds.MonSetMonInterval },
            {"HR", Kinds.HwReadRelayStatus }, { "HW", Kinds.HwSetRelayStatus },
            { "HF", Kinds.HwReadJigFwVer },
            { "HL", Kinds.HwReadJigLibVer },
            { "HD", Kinds.HwReadJigI2cSpeed },
            { "HP", Kinds.HwSetJigI2cSpeed }
        };

        public enum Kinds
        {
            /// <summary>
            /// Entries after None number from 0, and GetSendPacketString uses these numbers as
            /// positions into the code table.
            /// </summary>
            None = -1,

            RegReadBaseInfo,
            RegReadChipId,
            RegWriteChipId,
            RegSwReset,

            RegMonMfm,
            RegMonPercentOneCh,
            RegMonPercent,

            RegRead,
            RegMonTouch,
            RegWrite,

            RegSingleRead,
            RegSingleWrite,

            MonReadMonInterval,
            MonSetMonInterval,

            HwReadRelayStatus,
            HwSetRelayStatus,

            HwReadJigFwVer,
            HwReadJigLibVer,

            HwReadJigI2cSpeed,
            HwSetJigI2cSpeed,

        }
    }
}
