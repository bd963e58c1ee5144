namespace ADLib
{
    /// <summary>
    /// One 8-bit register of the chip. BitNames and BitEnabled run from bit 7 at index 0 to bit 0
    /// at index 7; an empty name marks a bit with no function.
    /// </summary>
    class SingleRegister
    {
        public string Address { get; }
        public bool Flag1 { get; }
        public bool Flag2 { get; }
        public string Text { get; }
        public string[] BitNames { get; }
        public bool[] BitEnabled { get; set; } = { true, true, true, true, true, true, true, true };
        public byte Value { get; set; }

        public SingleRegister(string address, bool flag1, bool flag2, string text, string[] bitNames)
        {
            Address = address;
            Flag1 = flag1;
            Flag2 = flag2;
            Text = text;
            BitNames = bitNames;
        }
    }
}
