/*
 * Checks Internet.IsValidIP, the Unix-time conversions in Zaman and the range indexers of the 8-,
 * 16-, 32- and 64-bit vectors. Ranges are given as inclusive [low, high] bit positions. A write
 * throws when the value is wider than the range, and reading a reversed or out-of-range span
 * throws ArgumentException.
 */
using System;
using ValdaLor.Classes;
using ValdaLor.Controls;
using Xunit;

namespace EasyCSR.Tests
{
    /// <summary>
    /// Internet.IsValidIP, Zaman and the bit vectors.
    /// </summary>
    public class SmallHelperTests
    {
        [Fact]
        public void IsValidIP_TakesFourNumberGroupsAndAnOptionalPort()
        {
            // An empty string passes. Otherwise four dot-separated numbers are needed, 256 in a
            // group fails, and a port above 65535 such as 70000 is refused.
            Assert.True(Internet.IsValidIP(""));
            Assert.True(Internet.IsValidIP("203.0.113.7:8080"));
            Assert.False(Internet.IsValidIP("203.0.113.7:70000"));
            Assert.False(Internet.IsValidIP("203.0.113"));
            Assert.False(Internet.IsValidIP("203.0.113.x"));
            Assert.False(Internet.IsValidIP("256.0.113.7"));
            Assert.False(Internet.IsValidIP("::1"));
        }

        [Fact]
        public void Zaman_CountsSecondsFromTheEpoch()
        {
            Assert.Equal(86400, Zaman.GetUnixTime(new DateTime(1970, 1, 2)));
            // The result is converted to UTC before comparing, which keeps the check independent
            // of the machine's zone.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), Zaman.UnixTimeToDateTime(86400).ToUniversalTime());
            // Arguments are evaluated left to right, so both bounds are read after the value under
            // test, and the lower bound allows five seconds of delay.
            Assert.InRange(Zaman.GetUnixTime(), Zaman.GetUnixTime(DateTime.UtcNow) - 5, Zaman.GetUnixTime(DateTime.UtcNow));
        }

        [Fact]
        public void Zaman_RoundTripsThroughLocalTime()
        {
            string zone = Environment.GetEnvironmentVariable("TZ");
            // TZ selects the local zone, and ClearCachedData makes TimeZoneInfo reread it. The
            // finally block restores both so other tests see the old zone.
            Environment.SetEnvironmentVariable("TZ", "Asia/Tehran");
            TimeZoneInfo.ClearCachedData();
            try
            {
                Assert.Equal(1700000000, Zaman.GetUnixTime(Zaman.UnixTimeToDateTime(1700000000)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void BitVector8_ReadsAndWritesRanges()
        {
            BitVector8 bits = (byte)0xB4;
            // 0xB4 is 1011 0100, so bits 2 to 4 read 101, which is 5.
            Assert.Equal(5, bits[2, 4]);
            bits = (byte)0xFF;
            bits[2, 4] = 0;
            // Clearing bits 2 to 4 (mask 0x1C) from 0xFF leaves 0xE3; 0x21 is bits 0 and 5, and
            // both are still set.
            Assert.Equal(0xE3, (byte)bits);
            Assert.True(bits.HasRank(0x21));
            // 8 needs four bits but the range holds three, so the write throws.
            Assert.Throws<InvalidOperationException>(() => bits[2, 4] = 8);
            Assert.Throws<ArgumentException>(() => bits[4, 2]);
        }

        [Fact]
        public void BitVector16_ReadsAndWritesRanges()
        {
            BitVector16 bits = (ushort)0x1234;
            Assert.Equal(3, bits[4, 7]);
            bits[0, 15] = 0xABCD;
            Assert.Equal(0xABCD, (ushort)bits);
            bits[8, 11] = 0;
            Assert.Equal(0xA0CD, (ushort)bits);
            Assert.Throws<ArgumentException>(() => bits[0, 16]);
        }

        [Fact]
        public void BitVector32_ReadsAndWritesBitsAndRanges()
        {
            BitVector32 bits = 0u;
            bits[31] = true;
            Assert.Equal(0x80000000u, (uint)bits);
            bits[0, 31] = 0x12345678u;
            Assert.Equal(0x12345678u, (uint)bits);
            Assert.Equal(0x6u, bits[8, 11]);
            bits[28, 31] = 0xF;
            Assert.Equal(0xF2345678u, (uint)bits);
            Assert.False(bits[0]);
            // 0x10 needs five bits, but bits 28 to 31 hold only four.
            Assert.Throws<InvalidOperationException>(() => bits[28, 31] = 0x10);
            bits[0, 0] = 1;
            Assert.Equal(0xF2345679u, (uint)bits);
        }

        [Fact]
        public void BitVector64_ReadsAndWritesBitsAndRanges()
        {
            BitVector64 bits = 0x1122334455667788UL;
            Assert.Equal(0x77UL, bits[8, 15]);
            bits[56, 63] = 0xFF;
            Assert.Equal(0xFF22334455667788UL, (ulong)bits);
            bits[63] = false;
            // Clearing bit 63 turns the top byte 0xFF into 0x7F, and bit 3 of 0x88 is still set.
            Assert.True(bits.HasRank(0x8UL) && !bits[63]);
            Assert.Equal(0UL, bits[0, 0]);
            bits[0, 0] = 1;
            Assert.Equal(0x7F22334455667789UL, (ulong)bits);
            Assert.Throws<InvalidOperationException>(() => bits[0, 3] = 16);
        }
    }
}
