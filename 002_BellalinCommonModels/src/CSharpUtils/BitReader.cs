namespace CSharpUtils
{
    /// <summary>
    /// Reads a byte array as a stream of bits, lowest bit of each byte first.
    /// </summary>
    public class BitReader
    {
        private readonly byte[] data;
        private int bitPosition;

        public BitReader(byte[] data, int bitOffset)
        {
            this.data = data;
            this.bitPosition = bitOffset;
        }

        public bool ReadBit()
        {
            bool bit = ((this.data[this.bitPosition >> 3] >> (this.bitPosition & 7)) & 1) != 0;
            this.bitPosition++;
            return bit;
        }

        /// <summary>
        /// Reads a value of numberOfBits bits, least significant bit first.
        /// </summary>
        public int ReadLSB(int numberOfBits)
        {
            int value = 0;
            for (int i = 0; i < numberOfBits; i++)
            {
                if (this.ReadBit())
                {
                    value |= 1 << i;
                }
            }

            return value;
        }
    }
}
