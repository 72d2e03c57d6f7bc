using System;
using System.IO;

namespace CSharpUtils
{
    /// <summary>
    /// Writes values to a stream as a sequence of bits, least significant bit first, filling each
    /// byte from its lowest bit, as BitReader and SaveFileBitReader read them. Each byte goes to the
    /// stream as soon as it is full; Align writes the last, partly filled one.
    /// </summary>
    public sealed class SaveFileBitWriter : IDisposable
    {
        private readonly Stream stream;
        private int currentByte;
        private int bitsInCurrentByte;

        public SaveFileBitWriter(Stream stream)
        {
            this.stream = stream;
        }

        public void WriteBit(bool value)
        {
            if (value)
            {
                this.currentByte |= 1 << this.bitsInCurrentByte;
            }

            this.bitsInCurrentByte++;
            if (this.bitsInCurrentByte == 8)
            {
                this.stream.WriteByte((byte)this.currentByte);
                this.currentByte = 0;
                this.bitsInCurrentByte = 0;
            }
        }

        public void WriteBool(bool value)
        {
            this.WriteBit(value);
        }

        /// <summary>
        /// Writes the lowest numberOfBits bits of value, least significant first.
        /// </summary>
        public void WriteLSB(int value, int numberOfBits)
        {
            this.WriteUInt((uint)value, numberOfBits);
        }

        public void WriteUInt(uint value, int numberOfBits)
        {
            for (int i = 0; i < numberOfBits; i++)
            {
                this.WriteBit(((value >> i) & 1) != 0);
            }
        }

        /// <summary>
        /// Pads the current byte with zero bits, so the data ends on a byte boundary.
        /// </summary>
        public void Align()
        {
            while (this.bitsInCurrentByte != 0)
            {
                this.WriteBit(false);
            }
        }

        public void Dispose()
        {
            this.Align();
            this.stream.Flush();
        }
    }
}
