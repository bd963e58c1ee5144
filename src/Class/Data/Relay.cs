/*
 * Keeps the jig's relay switches (12V, 5V, I2C, reset) and a new-jig flag as booleans, and
 * converts them to and from one hex status byte. Set(string) decodes a status byte received from
 * the jig into the flags. GetHWStr encodes only the four relay flags back into two uppercase hex
 * digits. IsRelay is changed only through its property, Clear or the copy Set.
 */
using System;

namespace Class.Data
{
    class Relay
    {
        #region Define
        /// <summary>
        /// Bit masks within the status byte: bit 0 is 12V, bit 1 is 5V, bit 2 is I2C, bit 3 is
        /// reset and bit 7 is the new-jig flag.
        /// </summary>
        private const int ALL_RELAY_OFF = 0x00;
        private const int C_12V_VAL = 0x01;
        private const int C_5V_VAL = 0x02;
        private const int C_I2C_VAL = 0x04;
        private const int C_RST_VAL = 0x08;
        private const int C_IS_NEW_JIG = 0x80;
        #endregion
        #region Member
        private bool m_b12V;
        private bool m_b5V;
        private bool m_bI2C;
        private bool m_bReset;
        private bool m_bRelay;
        private bool m_bNewJig;
        #endregion
        #region public Property
        public bool HW12V
        {
            get { return m_b12V; }
            set { m_b12V = value; }
        }
        public bool HW5V
        {
            get { return m_b5V; }
            set { m_b5V = value; }
        }
        public bool HWI2C
        {
            get { return m_bI2C; }
            set { m_bI2C = value; }
        }
        public bool HWReset
        {
            get { return m_bReset; }
            set { m_bReset = value; }
        }
        public bool IsRelay
        {
            get { return m_bRelay; }
            set { m_bRelay = value; }
        }
        public bool NewJig
        {
            get { return m_bNewJig; }
            set { m_bNewJig = value; }
        }
        #endregion
        #region constructor
        public Relay()
        {
            Clear();
        }

        public Relay(Relay hwinfo)
        {
            Set(hwinfo);
        }
        #endregion
        #region public Function
        public void Clear()
        {
            m_b12V = false;
            m_b5V = false;
            m_bI2C = false;
            m_bReset = false;
            m_bRelay = false;
            m_bNewJig = false;
        }

        public void Set(Relay hwinfo)
        {
            m_b12V = hwinfo.m_b12V;
            m_b5V = hwinfo.m_b5V;
            m_bI2C = hwinfo.m_bI2C;
            m_bReset = hwinfo.m_bReset;
            m_bRelay = hwinfo.m_bRelay;
            m_bNewJig = hwinfo.m_bNewJig;
        }

        public void Set(string data)
        {
            try
            {
                // For example, "8D" (binary 1000 1101) turns on 12V, I2C and reset, turns off 5V
                // and sets NewJig. The value is parsed before any field is assigned, so bad text
                // is logged and leaves every flag as it was. IsRelay is never touched here.
                int val = Convert.ToInt16(data, 16);
                m_b12V = (val & C_12V_VAL) == C_12V_VAL;
                m_b5V = (val & C_5V_VAL) == C_5V_VAL;
                m_bI2C = (val & C_I2C_VAL) == C_I2C_VAL;
                m_bReset = (val & C_RST_VAL) == C_RST_VAL;
                m_bNewJig = (val & C_IS_NEW_JIG) == C_IS_NEW_JIG;
            }
            catch (Exception err)
            {
                ADLib.SystemLog.ExceptionLog(err);
            }
        }

        public string GetHWStr()
        {
            // Only the four relay bits are encoded. NewJig and IsRelay are left out, so passing
            // this string back through Set(string) turns NewJig off.
            int val = ALL_RELAY_OFF;

            val |= m_b12V ? C_12V_VAL : 0;
            val |= m_b5V ? C_5V_VAL : 0;
            val |= m_bI2C ? C_I2C_VAL : 0;
            val |= m_bReset ? C_RST_VAL : 0;

            // Pads to two digits: 12V plus reset gives 9, which becomes "09".
            return val.ToString("X2");
        }
        #endregion
    }
}
