/*
 * Turns a stream back into bits and values, fetching one byte at a time. ReadBit is the only
 * method that reads the stream, and it pulls a new byte once the current one is spent, so a value
 * may span bytes. ReadBool, ReadLSB and ReadUInt all go through it. Disposing also disposes the
 * stream.
 */
using System;
using System.IO;

namespace CSharpUtils
{
    /// <summary>
    /// Reads what SaveFileBitWriter wrote: bits from the lowest of each byte up, values least
    /// significant bit first.
    /// </summary>
    public sealed class SaveFileBitReader : IDisposable
    {
        private readonly Stream stream;
        private int currentByte;
        /// <summary>
        /// Starts at 0, so the first ReadBit fetches a byte.
        /// </summary>
        private int bitsLeftInCurrentByte;

        public SaveFileBitReader(Stream stream)
        {
            this.stream = stream;
        }

        public bool ReadBit()
        {
            if (this.bitsLeftInCurrentByte == 0)
            {
                this.currentByte = this.stream.ReadByte();
                if (this.currentByte < 0)
                {
                    throw new EndOfStreamException();
                }

                this.bitsLeftInCurrentByte = 8;
            }

            // 8 minus the bits left is the index of the next bit: with 8 left it reads bit 0, with
            // 1 left bit 7.
            bool bit = (this.currentByte & (1 << (8 - this.bitsLeftInCurrentByte))) != 0;
            this.bitsLeftInCurrentByte--;
            return bit;
        }

        public bool ReadBool()
        {
            return this.ReadBit();
        }

        /// <summary>
        /// Reads a value of numberOfBits bits, least significant bit first.
        /// </summary>
        public int ReadLSB(int numberOfBits)
        {
            return (int)this.ReadUInt(numberOfBits);
        }

        public uint ReadUInt(int numberOfBits)
        {
            uint value = 0;
            for (int i = 0; i < numberOfBits; i++)
            {
                if (this.ReadBit())
                {
                    // Bit i lands at position i: reading 1, 0, 1 with numberOfBits 3 gives 5.
                    value |= 1u << i;
                }
            }

            return value;
        }

        public void Dispose()
        {
            this.stream.Dispose();
        }
    }
}
