namespace ADLib
{
    static class Function
    {
        /// <summary>
        /// Fills bits so that bits[i] is bit i of value, for the length of the array.
        /// </summary>
        public static void IntToBinArr(int value, bool[] bits)
        {
            for (int i = 0; i < bits.Length; i++)
            {
                bits[i] = ((value >> i) & 1) == 1;
            }
        }
    }
}
