using System;
using ValdaLor.Classes;
using Xunit;

namespace EasyCSR.Tests
{
    public class NumeralTests
    {
        [Fact]
        public void Ean13_CheckDigitAndFontText()
        {
            // The comment's example: 23 × 3 + 20 = 89, so the check digit is 1.
            Assert.Equal(1, Numeral.GetCheckSum("400638133393"));
            Assert.Equal(0, Numeral.GetCheckSum("40063813339"));
            // First digit 4 draws digits two to seven with the sets A B A A B B (A from 'A', B
            // from 'K'), then set C from 'a' after the middle guard.
            Assert.Equal("4AKGDSL*dddjdb*", Numeral.EAN13("4006381333930"));
            // Twelve digits are a UPC-A code: a leading 0, and its own check digit dropped.
            Assert.Equal(Numeral.EAN13("0036000291452"), Numeral.EAN13("036000291452"));
            // Eight digits are an EAN-8 code: "90000" before it, and its own check digit dropped.
            Assert.Equal(Numeral.EAN13("9000012345670"), Numeral.EAN13("12345670"));
        }

        [Fact]
        public void Code128AndCode39_FontText()
        {
            // Start B 104 + 33×1 + 34×2 + 35×3 = 310, and 310 mod 103 = 1, drawn as '!'.
            Assert.Equal("ÆABC!É", Numeral.Code128("ABC"));
            Assert.Equal("*AB-1*", Numeral.Code39("AB-1"));
        }

        [Fact]
        public void BarcodeValid_ChecksEachTypesCharacters()
        {
            Assert.True(Numeral.BarcodeValid((int)EnBarcode.EAN13, "4006381333931"));
            Assert.False(Numeral.BarcodeValid((int)EnBarcode.EAN8, "12345678901234"));
            Assert.False(Numeral.BarcodeValid((int)EnBarcode.EAN13, "12a"));
            Assert.True(Numeral.BarcodeValid((int)EnBarcode.Code128A, "a~ B"));
            Assert.False(Numeral.BarcodeValid((int)EnBarcode.Code128, "é"));
            Assert.True(Numeral.BarcodeValid((int)EnBarcode.Code39Extended, "AB-1 $/+%."));
            Assert.False(Numeral.BarcodeValid((int)EnBarcode.Code39, "ab"));
            Assert.False(Numeral.BarcodeValid(99, "1"));
        }

        [Fact]
        public void IsNumber_TakesDigitsCommasAndOneDotSlashAndEdgeMinus()
        {
            Assert.True(StringTools.IsNumber("-1,250.5"));
            Assert.True(StringTools.IsNumber("۱۲/5-"));
            Assert.False(StringTools.IsNumber("1-2"));
            Assert.False(StringTools.IsNumber("1.2.3"));
            Assert.False(StringTools.IsNumber("1//2"));
            Assert.False(StringTools.IsNumber("-"));
            Assert.False(StringTools.IsNumber("12a"));
            Assert.False(StringTools.IsNumber(new string('1', 21)));
        }

        [Fact]
        public void GetExcellNumber_MovesTheMinusDropsCommasAndReadsTheSlashAsAPoint()
        {
            Assert.Equal("-1250.5", StringTools.GetExcellNumber("1,250/5-"));
            Assert.Equal("12", StringTools.GetExcellNumber(" ۱۲ "));
            Assert.Throws<ArgumentOutOfRangeException>(() => StringTools.GetExcellNumber(new string('1', 21)));
        }

        [Fact]
        public void AddHiddenCharAndShenasnamehSerial()
        {
            Assert.Equal("ab\u001f", StringTools.AddHiddenChar("ab"));
            Assert.Equal("", StringTools.AddHiddenChar(""));
            Assert.Equal("", StringTools.AddHiddenChar("a\0b"));
            Assert.Equal("123456/12-A", StringTools.GetShenasnamehSerial("123456", "12", "A"));
            Assert.Equal("12___A", StringTools.GetShenasnamehSerial("", "12", "A"));
            Assert.Equal("123456", StringTools.GetShenasnamehSerial("123456", "", ""));
        }
    }
}
