/*
 * Keeps the monitor state for each channel: averaged percent, touch flag and a list of MFM
 * readings, all decoded from hex text sent by the device. MfmData unpacks a 4-byte hex record into
 * a sense value and a signed reference value. It also scales the reference to a float unless the
 * record belongs to channel 0, the DM channel, whose entries keep DMFlag set. ChannelData adds up
 * signed 24-bit percent samples and publishes their average once Define.T_AverageCnt samples have
 * arrived. The average is scaled by Define.T_SenseLoop and BIT_UNIT_VAL. GetMfmDataString turns
 * the MFM list into the text of one log line.
 */
using System;
using System.Collections.Generic;

namespace UnitedUI
{
    #region Define
    class MfmData
    {
        /// <summary>
        /// Scale for the float reference: a raw reference of 40 gives 1.0.
        /// </summary>
        public const float C_REFPER_UNIT = 0.025f;

        private bool m_bDMFlag = false;
        private int m_iSense = 0;
        private int m_iReference = 0;
        private float m_fReference = 0;

        #endregion
        #region public Property
        public bool DMFlag
        {
            get { return m_bDMFlag; }
            set { m_bDMFlag = value; }
        }
        public int Sense
        {
            get { return m_iSense; }
        }
        public int Reference
        {
            get { return m_iReference; }
        }
        public float fReference
        {
            get { return m_fReference; }
        }
        #endregion
        #region constructor
        public MfmData()
        {
            Clear();
        }
        public MfmData(MfmData md)
        {
            Set(md);
        }
        #endregion
        #region public Function
        public void Clear()
        {
            m_bDMFlag = false;
            m_iSense = 0;
            m_iReference = 0;
            m_fReference = 0;
        }

        public void Set(MfmData md)
        {
            m_bDMFlag = md.m_bDMFlag;
            m_iSense = md.m_iSense;
            m_iReference = md.m_iReference;
            m_fReference = md.m_fReference;
        }

        public void Set(string data)
        {
            try
            {
                // Reads the first 8 hex characters as four bytes. Shorter text throws inside the
                // loop, before Sense or Reference change, and the exception is logged.
                int[] bytes = new int[4];

                for (int i = 0; i < 4; i++)
                {
                    bytes[i] = Convert.ToInt16(data.Substring(i * 2, 2), 16);
                }

                // Sense has 14 bits: the low 6 bits of byte 1 form the high part and byte 2 the
                // low part. For example, bytes 00 3F FF 00 give (0x3F << 8) + 0xFF = 16383.
                m_iSense = ((bytes[1] & 0x3f) << 8) + bytes[2];

                // The reference combines byte 3 shifted left by 10, byte 0 shifted left by 2, and
                // the top two bits of byte 1 as the lowest bits.
                m_iReference = (bytes[3] << 10) + (bytes[0] << 2) + ((bytes[1] & 0xC0) >> 6);

                // Values from 32768 up are wrapped to negative. Byte 3 = 0x20 with the other parts
                // zero gives 32768, which becomes -32768. Byte 3 = 0x3F, byte 0 = 0xFF and byte 1
                // = 0xC0 give 65535, which becomes -1.
                if (m_iReference >= (1 << 15))
                {
                    m_iReference -= (1 << 16);
                }

                if (!m_bDMFlag)
                {
                    // For example, a reference of -1 gives -0.025 and a reference of 400 gives
                    // 10.0.
                    m_fReference = m_iReference * C_REFPER_UNIT;
                }
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }
        }
        #endregion
    }

    class ChannelData
    {
        #region public Define
        public const double BIT_UNIT_VAL = 0.1;
        #endregion

        #region Member
        /// <summary>
        /// m_iDCnt and m_dSumPercent count and sum the raw samples since the last published
        /// average. m_dAvgPercent holds the last published value.
        /// </summary>
        private int m_iChannel;
        private int m_iDCnt;
        private double m_dSumPercent;
        private double m_dAvgPercent;
        private bool m_bTouch = false;
        private List<MfmData> m_MfmData = new List<MfmData>();
        /// <summary>
        /// Created only when the login is Admin; otherwise it stays null.
        /// </summary>
        private ADLib.MonitoringLog m_MfmDataPrint;
        #endregion
        #region public Property
        public string Percent
        {
            get
            {
                // Uses three decimals in the current culture, so an average of 12.5 gives
                // "12.500".
                return m_dAvgPercent.ToString("F3");
            }
        }
        public double DAvgPercent
        {
            get
            {
                return m_dAvgPercent;
            }

            set
            {
                m_dAvgPercent = value;
            }
        }
        public bool Touch
        {
            get { return m_bTouch; }
            set { m_bTouch = value; }
        }

        public List<MfmData> MFMData
        {
            get { return m_MfmData; }
        }
        #endregion
        #region constructor
        public ChannelData(int ch)
        {
            m_iChannel = ch;

            Clear();

            // GetMfmDataString reads indices 0-12 for Admin, so Define.MAX_MFM_CNT must be at
            // least 13 in that case.
            for (int i = 0; i < Define.MAX_MFM_CNT; i++)
            {
                m_MfmData.Add(new MfmData());
                if (m_iChannel == 0)
                {
                    m_MfmData[i].DMFlag = true;
                }
            }

            // The file prefix for channel 0 is "MFM_CH_DM" and for channel 5 it is "MFM_CH5".
            if (Define.LoginId == Define.LoginIds.Admin)
            {
                m_MfmDataPrint = new ADLib.MonitoringLog();
                if (m_iChannel == 0)
                {
                    m_MfmDataPrint.PrefixFileName = "MFM_CH_DM";
                }
                else if (m_iChannel < 0)
                {
                    m_MfmDataPrint.PrefixFileName = "MFM_CH" + (m_iChannel + 1).ToString("D");
                }
                else
                {
                    m_MfmDataPrint.PrefixFileName = "MFM_CH" + m_iChannel.ToString("D");
                }
            }
        }
        #endregion
        #region public Function
        public void Clear()
        {
            ClearPercent();
            ClearTouch();
        }

        public void ClearTouch()
        {
            m_bTouch = false;
        }
        public void ClearPercent()
        {
            m_iDCnt = 0;
            m_dSumPercent = 0.0;
            m_dAvgPercent = 0.0;
        }

        /// <summary>
        /// Unlike ClearPercent, this also resets every MFM entry. MfmData.Clear sets DMFlag to
        /// false, so channel 0 must set it again afterwards.
        /// </summary>
        public void ClearMfm()
        {
            m_iDCnt = 0;
            m_dSumPercent = 0.0;
            m_dAvgPercent = 0.0;
            for (int i = 0; i < Define.MAX_MFM_CNT; i++)
            {
                m_MfmData[i].Clear();
                if (m_iChannel == 0)
                {
                    m_MfmData[i].DMFlag = true;
                }
            }
        }

        public void SetPercent(string Val)
        {
            // The filter is applied before parsing, so a rejected sample is not counted toward the
            // average. CheckByteFF is outside the try block, so its exceptions reach the caller.
            if (CheckByteFF(Val))
            {
                ADLib.SystemLog.DBGOUT("[CH:" + m_iChannel.ToString("D2") + "][DATA DEL][" + Val + "]");
                return;
            }
            try
            {
                // The raw value is 24-bit two's complement. "FFFFFE" (16777214) becomes -2, and
                // "800000" (2^23) becomes -2^23.
                double dper = Convert.ToInt32(Val, 16);
                if (dper >= Math.Pow(2, 23))
                {
                    dper = -(Math.Pow(2, 24) - dper);
                }
                m_dSumPercent += dper;
                ++m_iDCnt;

                // The sample that brings the count to T_AverageCnt publishes the average. If the
                // count has already passed that limit, AverageOver divides by the actual count
                // instead.
                if (m_iDCnt == Define.T_AverageCnt)
                {
                    Average();
                }
                else if (m_iDCnt > Define.T_AverageCnt)
                {
                    AverageOver();
                }
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }
        }

        public void SetPercentOneChannel(string Val)
        {
            try
            {
                // Parses before the filter check, so non-hex text throws and is logged here. A
                // single sample sets the average directly and leaves the running count and sum
                // alone.
                double dper = Convert.ToInt32(Val, 16);
                if (CheckByteFF(Val))
                {
                    ADLib.SystemLog.DBGOUT("[CH:" + m_iChannel.ToString("D2") + "][DATA DEL][" + Val + "]");
                    return;
                }
                if (dper >= Math.Pow(2, 23))
                {
                    dper = -(Math.Pow(2, 24) - dper);
                }

                // For example, a raw value of 1000 with T_SenseLoop 10 gives 100, and scaling by
                // BIT_UNIT_VAL stores 10.0.
                dper /= Define.T_SenseLoop;

                m_dAvgPercent = dper * BIT_UNIT_VAL;
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }
        }

        #endregion

        #region private Function
        /// <summary>
        /// For example, a sum of 4000 with T_AverageCnt 4 and T_SenseLoop 10 gives 4000 / 4 / 10 *
        /// 0.1 = 10.0. The sum and count then reset for the next window.
        /// </summary>
        private void Average()
        {
            double per = m_dSumPercent;
            per /= Define.T_AverageCnt;
            per /= Define.T_SenseLoop;
            per *= BIT_UNIT_VAL;
            m_dAvgPercent = per;
            m_iDCnt = 0;
            m_dSumPercent = 0.0;
        }
        private void AverageOver()
        {

            double per = m_dSumPercent;
            per /= m_iDCnt;
            per /= Define.T_SenseLoop;
            per *= BIT_UNIT_VAL;
            m_dAvgPercent = per;
            m_iDCnt = 0;
            m_dSumPercent = 0.0;
        }
        /// <summary>
        /// Returns true (drop the sample) only when Define.PercentFilter is on and any of the three
        /// bytes is FF. Exceptions are exactly "0000FF" and text starting with "FFFFF" or "FFFFE",
        /// which are the values -32 to -1. So "12FF34" is dropped and "FFFFFE" is kept. With the
        /// filter on, text shorter than six characters throws ArgumentOutOfRangeException.
        /// </summary>
        private bool CheckByteFF(string Val)
        {
            if (!Define.PercentFilter)
            {
                return false;
            }
            if (Val == "0000FF")
            {
                return false;
            }
            if (Val.Substring(0, 5) == "FFFFF"
                || Val.Substring(0, 5) == "FFFFE")
            {
                return false;
            }
            for (int i = 0; i < 6; i += 2)
            {
                if (Val.Substring(i, 2) == "FF") return true;
            }
            return false;

        }

        #endregion

        #region Mfm
        public void SetMfm(int mfm, string val)
        {
            // An mfm index outside the list throws ArgumentOutOfRangeException, and it is not
            // caught here.
            m_MfmData[mfm].Set(val);
        }

        public string GetMfmDataString()
        {
            string retVal = "";

            // Admin writes entries 0-12; other logins write only entry 0. All Sense values come
            // first, then all references: raw integers on channel 0, three-decimal floats
            // elsewhere. For example, a non-Admin channel 3 row reads " 16383 -0.025".
            int lastMfm = Define.LoginId == Define.LoginIds.Admin ? 12 : 0;

            for (int i = 0; i <= lastMfm; i++)
            {
                retVal += string.Format(" {0}", m_MfmData[i].Sense);
            }

            for (int i = 0; i <= lastMfm; i++)
            {
                if (m_iChannel == 0)
                {
                    retVal += string.Format(" {0}", m_MfmData[i].Reference);
                }
                else
                {
                    retVal += string.Format(" {0:F3}", m_MfmData[i].fReference);
                }
            }
            return retVal;
        }
        #endregion
    }
}
