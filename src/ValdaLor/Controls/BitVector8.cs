/*
 * Wraps one byte so callers can read or replace an inclusive range of bits by index pair, and
 * converts implicitly to and from byte.
 */
using System;

namespace ValdaLor.Controls
{
    public struct BitVector8
    {
        private byte data;

        public byte Data
        {
            get
            {
                return data;
            }
            private set
            {
                data = value;
            }
        }

        public static implicit operator byte(BitVector8 bt)
        {
            return bt.Data;
        }

        public static implicit operator BitVector8(byte bt)
        {
            return new BitVector8
            {
                Data = bt
            };
        }

        public byte ApplyMask(byte mask)
        {
            return (byte)(Data & mask);
        }

        public bool HasRank(byte mask)
        {
            return (Data & mask) > 0;
        }

        public byte this[int start, int end]
        {
            get
            {
                if (start > end || start > 7 || start < 0 || end > 7 || end < 0)
                {
                    throw new ArgumentException();
                }
                // Shifts right by start, then keeps end-start+1 low bits; for data 0xB4 and [2,4],
                // 0x2D & 0x07 gives 5.
                return (byte)((Data >> start) & (0xFF >> 7 - end + start));
            }
            set
            {
                if (start > end || start > 7 || start < 0 || end > 7 || end < 0)
                {
                    throw new ArgumentException();
                }
                // The value must fit in end-start+1 bits, so [2,4] accepts 0 to 7 and anything
                // larger throws.
                if (value > 255 >> 7 - end + start)
                {
                    throw new InvalidOperationException();
                }
                // Keeps the bits above end and below start, clears the range, then ORs in the
                // shifted value; for [2,4] the kept mask is 0xE3.
                Data = (byte)((Data & ((0xFF << end + 1) | (0xFF >> 8 - start))) | (value << start));
            }
        }
    }
}
