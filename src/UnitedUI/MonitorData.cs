/*
 * Keeps one ChannelData per channel, together with per-channel enable flags and MFM log writers,
 * and routes decoded packet fields to the right channel. Device channel numbers leave a gap of
 * three: numbers below 10 index the array directly, and higher numbers, except the ones it drops,
 * are shifted down by three. The touch and enable bit masks use the same gap when unpacked. The
 * constructor also sets the paths and column headers of the shared touch and percent logs, so it
 * must run before those logs print.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UnitedUI
{
    class MonitorData
    {
        #region public Property
        public bool[] ChannelEnable
        {
            get { return m_baChEnable; }
        }
        #endregion


        #region Member

        private List<ChannelData> m_chData = new List<ChannelData>();
        private bool[] m_baChEnable = new bool[Define.MAX_CH_CNT];


        ADLib.MonitoringLog[] m_mfmLog = new ADLib.MonitoringLog[Define.MAX_CH_CNT];
        #endregion

        #region constructor
        public MonitorData()
        {
            // HeaderText is appended to with +=, so each new MonitorData adds another set of
            // channel columns to the shared log headers.
            Define.TouchLog.Path = Application.StartupPath + "\\log\\";
            Define.TouchLog.PrefixFileName = "touch_output";

            Define.PercentLog.PrefixFileName = "percent";
            Define.PercentLog.Path = Application.StartupPath + "\\log\\";

            for (int i = 0; i < Define.MAX_CH_CNT; i++)
            {
                m_chData.Add(new ChannelData(i));
                m_baChEnable[i] = true;
                m_mfmLog[i] = new ADLib.MonitoringLog();
                m_mfmLog[i].Path = Application.StartupPath + "\\log\\mfm\\";
                if (i == 0)
                {
                    Define.TouchLog.HeaderText += " CH_DM(%)";
                    Define.PercentLog.HeaderText += " CH_DM(%)";
                    m_mfmLog[i].PrefixFileName = "MFM_DATA_CH_DM";
                }
                else
                {
                    Define.TouchLog.HeaderText += string.Format(" CH_{0}", i);
                    Define.PercentLog.HeaderText += string.Format(" CH_{0}", i);
                    m_mfmLog[i].PrefixFileName = string.Format("MFM_DATA_CH_{0}", i);
                }
                // These headers must match the order in GetMfmDataString: Admin gets 13 SEN
                // columns followed by 13 REF columns, other logins one of each.
                int lastMfm = Define.LoginId == Define.LoginIds.Admin ? 12 : 0;
                for (int j = 0; j <= lastMfm; j++)
                {
                    m_mfmLog[i].HeaderText += string.Format(" SEN_MFM{0}", j);
                }
                for (int j = 0; j <= lastMfm; j++)
                {
                    m_mfmLog[i].HeaderText += string.Format(" REF_MFM{0}", j);
                }
            }
        }
        #endregion

        #region public Function
        public void Clear()
        {
            for (int i = 0; i < Define.MAX_CH_CNT; i++)
            {
                m_chData[i].Clear();
            }
            // Only channel 0's enable flag is forced back on; the other flags keep their last
            // values.
            m_baChEnable[0] = true;
        }

        public void ClearTouch()
        {
            for (int i = 0; i < Define.MAX_CH_CNT; i++)
            {
                m_chData[i].ClearTouch();
            }
        }
        public void ClearPercent()
        {
            for (int i = 0; i < Define.MAX_CH_CNT; i++)
            {
                m_chData[i].ClearPercent();
            }
        }
        /// <summary>
        /// A packet whose channel maps to -1 is dropped without logging.
        /// </summary>
        public void SetPercent(Packet rp)
        {
            int nCh = getChannel(rp.Channel);

            if (nCh == -1)
            {
                return;
            }

            m_chData[nCh].SetPercent(rp.Percent);
        }

        public void SetPercentOneChannel(Packet rp)
        {
            int nCh = getChannel(rp.Channel);
            if (nCh == -1)
            {
                return;
            }
            m_chData[nCh].SetPercentOneChannel(rp.Percent);
        }

        public void SetMfmData(int ch, int mfm, string Val)
        {
            if (ch == 10 || ch == 11 || ch == 12 || ch == 20)
            {
                return; //ECB CH_A, CH_B, CH_C
            }
            // Numbers below 10 index directly. The others are shifted down by three, so 13 goes to
            // 10 and 19 to 16, and ch - 3 must stay below Define.MAX_CH_CNT. A log line is written
            // only when MFM index 12 arrives, capturing every entry as it stands at that moment.
            if (ch < 10)
            {
                m_chData[ch].SetMfm(mfm, Val);
                if (Define.GV.gMonLogEnabled && mfm == 12)
                {
                    m_mfmLog[ch].Print(m_chData[ch].GetMfmDataString());
                }
            }
            else
            {
                m_chData[ch - 3].SetMfm(mfm, Val);
                if (Define.GV.gMonLogEnabled && mfm == 12)
                {
                    m_mfmLog[ch - 3].Print(m_chData[ch - 3].GetMfmDataString());
                }
            }
        }

        /// <summary>
        /// No bounds check: an index outside 0 to MAX_CH_CNT-1 throws.
        /// </summary>
        public ChannelData GetData(int channel)
        {
            return m_chData[channel];
        }

        public void SetTouch(string touchStr)
        {
            try
            {
                uint nTouchVal = Convert.ToUInt32(touchStr, 16);

                // Channels 1-9 read elements 0-8 and channels 10 and above read element ch + 2, so
                // elements 9-11 are skipped and channel 10 reads element 12. Channel 0's touch
                // flag is never set here.
                bool[] bTouch = new bool[19];

                ADLib.Function.IntToBinArr((int)nTouchVal, bTouch);

                for (int ch = 1; ch < Define.MAX_CH_CNT; ch++)
                {
                    if (ch < 10)
                    {
                        m_chData[ch].Touch = bTouch[ch - 1];
                    }
                    else
                    {
                        m_chData[ch].Touch = bTouch[ch + 2];
                    }
                }
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }
        }

        public void SetChEnable(string Val)
        {
            try
            {
                uint iVal = Convert.ToUInt32(Val, 16);
                bool[] chEnable = new bool[20];


                ADLib.Function.IntToBinArr((int)iVal, chEnable);

                // Fills channels 1 to Length-1. Element i feeds channel i+1 for i below 9, and
                // element i+3 after that, so i = 9 puts element 12 into channel 10. If parsing
                // fails, every flag keeps its value.
                for (int i = 0; i < m_baChEnable.Length - 1; i++)
                {
                    if (i < 9)
                    {
                        m_baChEnable[i + 1] = chEnable[i];
                    }
                    else
                    {
                        m_baChEnable[i + 1] = chEnable[i + 3];
                    }
                }
                // Channel 0 stays enabled whatever the mask says.
                m_baChEnable[0] = true;
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ExceptionLog(err);
            }
        }
        #endregion

        #region private Function
        /// <summary>
        /// Uses the low 5 bits minus one. 0..9 map directly, 10..12 carry no channel data and are
        /// ignored, and 13..19 shift down by 3, so "0E" (14) gives 13, which maps to 10. A parse
        /// failure leaves 0, which becomes -1 and is ignored.
        /// </summary>
        private int getChannel(string chStr)
        {
            int retVal = 0;
            try
            {
                retVal = Convert.ToInt32(chStr, 16);
                retVal &= 0x1F;
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }

            retVal--;
            if (retVal < 0 || retVal > 19 || (retVal >= 10 && retVal <= 12))
            {
                return -1;
            }
            else if (retVal < 10)
            {
                return retVal;
            }
            else
            {
                return retVal - 3;
            }
        }
        #endregion
    }
}
