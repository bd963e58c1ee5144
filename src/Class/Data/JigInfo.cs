/*
 * Stores the firmware, library and hardware settings that a jig reports, and fills them from text
 * replies. SetFWInfo and SetFWLibInfo cut fixed-width fields out of a reply string. SetJigChipID,
 * SetJigI2cSpeed and SetMonDataUpSpeed parse hexadecimal text; on a parse failure they log the
 * exception through ADLib.SystemLog and keep the previous value. Clear restores the defaults and
 * Set copies every field from another instance, so both must be updated together whenever a field
 * is added.
 */
using System;


namespace Class.Data
{
    class JigInfo
    {
        #region Members
        /// <summary>
        /// Firmware reply layout: characters 0-4 are the version, 5-12 the build date, and
        /// everything from 13 onward is the target IC text. For example, a 20-character reply
        /// splits into 5, 8 and 7 characters.
        /// </summary>
        private const int C_OFFSET_FW_VER = 0;
        private const int C_OFFSET_FW_MKDATE = 5;
        private const int C_OFFSET_FW_TARGETIC = 13;

        private const int C_SZ_FW_VER = 5;
        private const int C_SZ_FW_MKDATE = 8;

        /// <summary>
        /// The library reply uses the same first 13 characters as the firmware reply but has no
        /// target IC part, so any characters past index 12 are ignored.
        /// </summary>
        private const int C_OFFSET_FWLIB_VER = 0;
        private const int C_OFFSET_FWLIB_MKDATE = 5;
        private const int C_SZ_FWLIB_VER = 5;
        private const int C_SZ_FWLIB_MKDATE = 8;

        private string m_sFWVer = "";
        private string m_sMakeDate = "";
        private string m_sFWTargetIC = "";
        private byte m_iChipID;
        private int m_iMonDataUpSpeed;
        private bool m_bNewJig;

        private string m_sFWLibVer = "";
        private string m_sFWLibMakeDate = "";
        private int m_iJigI2CSpd;
        #endregion

        #region public Property
        public string Version
        {
            get { return m_sFWVer; }
            set { m_sFWVer = value; }
        }
        public string MakeDate
        {
            get { return m_sMakeDate; }
            set { m_sMakeDate = value; }
        }
        public string TargetIC
        {
            get { return m_sFWTargetIC; }
            set { m_sFWTargetIC = value; }
        }
        public byte ChipID
        {
            get { return m_iChipID; }
            set { m_iChipID = value; }
        }
        public int MonDataUpSpeed
        {
            get { return m_iMonDataUpSpeed; }
            set { m_iMonDataUpSpeed = value; }
        }
        public bool IsNewJig
        {
            get { return m_bNewJig; }
            set { m_bNewJig = value; }
        }

        public string LibVersion
        {
            get { return m_sFWLibVer; }
            set { m_sFWLibVer = value; }
        }
        public string LibMakeDate
        {
            get { return m_sFWLibMakeDate; }
            set { m_sFWLibMakeDate = value; }
        }
        public int JigI2CSpd
        {
            get { return m_iJigI2CSpd; }
            set { m_iJigI2CSpd = value; }
        }

        #endregion
        #region constructor
        public JigInfo()
        {
            Clear();
        }
        /// <summary>
        /// The copy goes through Set, so a null argument throws NullReferenceException.
        /// </summary>
        public JigInfo(JigInfo ji)
        {
            Set(ji);
        }
        #endregion
        #region public Function
        public void Clear()
        {
            m_sFWVer = "";
            m_sMakeDate = "";
            m_sFWTargetIC = "";
            // The chip ID defaults to 0x58 rather than 0, so a new or cleared instance reports
            // that value until SetJigChipID or Set replaces it.
            m_iChipID = 0x58;
            m_iMonDataUpSpeed = 0;
            m_bNewJig = false;

            m_sFWLibVer = "";
            m_sFWLibMakeDate = "";
            m_iJigI2CSpd = 0;
        }

        public void Set(JigInfo ji)
        {
            m_sFWVer = ji.m_sFWVer;
            m_sMakeDate = ji.m_sMakeDate;
            m_sFWTargetIC = ji.m_sFWTargetIC;
            m_iChipID = ji.m_iChipID;
            m_iMonDataUpSpeed = ji.m_iMonDataUpSpeed;
            m_bNewJig = ji.m_bNewJig;
            m_sFWLibVer = ji.m_sFWLibVer;
            m_sFWLibMakeDate = ji.m_sFWLibMakeDate;
            m_iJigI2CSpd = ji.m_iJigI2CSpd;
        }

        public void SetFWInfo(string data)
        {
            // Nothing is caught here. A reply shorter than 13 characters throws
            // ArgumentOutOfRangeException to the caller. With a 10-character reply the version is
            // already stored before the date Substring throws, so the fields are left partly
            // updated.
            m_sFWVer = data.Substring(C_OFFSET_FW_VER, C_SZ_FW_VER);
            m_sMakeDate = data.Substring(C_OFFSET_FW_MKDATE, C_SZ_FW_MKDATE);
            m_sFWTargetIC = data.Substring(C_OFFSET_FW_TARGETIC);
        }

        public void SetFWLibInfo(string data)
        {
            m_sFWLibVer = data.Substring(C_OFFSET_FWLIB_VER, C_SZ_FWLIB_VER);
            m_sFWLibMakeDate = data.Substring(C_OFFSET_FWLIB_MKDATE, C_SZ_FWLIB_MKDATE);
        }

        public void SetJigChipID(string data)
        {
            try
            {
                // Parses hexadecimal, so "3A" gives 58. A value above FF throws OverflowException,
                // which is logged, and the old chip ID stays.
                m_iChipID = Convert.ToByte(data, 16);
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }
        }

        public void SetJigI2cSpeed(string data)
        {
            try
            {
                // Parsing base 16 into Int16 treats the text as two's complement, so "8000" gives
                // -32768 and "7FFF" gives 32767. Text wider than four hex digits overflows, is
                // logged, and leaves the speed unchanged.
                m_iJigI2CSpd = Convert.ToInt16(data, 16);
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }
        }

        public void SetMonDataUpSpeed(string data)
        {
            try
            {
                // Follows the same hex and Int16 rules as the I2C speed, so "0064" stores 100.
                m_iMonDataUpSpeed = Convert.ToInt16(data, 16);
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ERROUT(err.Message);
                ADLib.SystemLog.ERROUT(err.StackTrace);
            }
        }
        #endregion
    }
}
