namespace DNA
{
    /// <summary>
    /// Byte order swaps for the big-endian fields of the printer status frames.
    /// </summary>
    public static class Endian
    {
        public static ushort SwapUInt16(ushort value)
        {
            return (ushort)((value >> 8) | (value << 8));
        }

        public static uint SwapUInt32(uint value)
        {
            return (value >> 24) | ((value >> 8) & 0x0000FF00) | ((value << 8) & 0x00FF0000) | (value << 24);
        }
    }
}
