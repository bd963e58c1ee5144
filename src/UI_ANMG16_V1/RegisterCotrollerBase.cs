using System;
using System.Collections.Generic;
using ADLib;

namespace UI_ANMG16_V1
{
    /// <summary>
    /// The chip's registers by two-digit upper-case hex address, in the order they were added,
    /// with the values that the jig last reported.
    /// </summary>
    class RegisterCotrollerBase
    {
        protected Dictionary<string, SingleRegister> m_dicReg = new Dictionary<string, SingleRegister>();
        protected int m_iTotalRegCnt;

        /// <summary>
        /// The address and value of the last single register read.
        /// </summary>
        public string OneByteAddr { get; set; }
        public string OneByteVal { get; set; }

        public IEnumerable<SingleRegister> Registers => m_dicReg.Values;

        public virtual void RegistRegisters()
        {
        }

        public virtual void SetBitEnabled()
        {
        }

        /// <summary>
        /// Returns null for an address that is not registered.
        /// </summary>
        public SingleRegister GetRegister(string address)
        {
            m_dicReg.TryGetValue(address, out SingleRegister reg);
            return reg;
        }

        /// <summary>
        /// Sets one register from a two-digit hex value; an address that is not registered is
        /// skipped, and a value that is not hex throws.
        /// </summary>
        public void ForceSetVal(string address, string value)
        {
            SingleRegister reg = GetRegister(address);
            if (reg != null)
            {
                reg.Value = Convert.ToByte(value, 16);
            }
        }

        /// <summary>
        /// Sets the registers of a read answer: count pairs of a two-digit address and a two-digit
        /// value. A count below 1 sets nothing, and a malformed pair stops at that pair.
        /// </summary>
        public void SetVals(int count, string data)
        {
            try
            {
                for (int i = 0; i < count; i++)
                {
                    ForceSetVal(data.Substring(i * 4, 2), data.Substring(i * 4 + 2, 2));
                }
            }
            catch (Exception ex)
            {
                SystemLog.ExceptionLog(ex);
            }
        }
    }
}
