/*
 * Pins the outputs of PersianDateHelper, Farsi and EasyConvertor on fixed days. They cover
 * formatting and parsing Shamsi dates, names of days, months and seasons, and numbers and dates
 * spelled out in Persian words. They also cover digit conversion, month lengths and ranges, and
 * the fallbacks and exceptions on malformed text. Each test calls the helpers directly and
 * compares exact strings, so any change to spelling, spacing or separators shows up here.
 */
using System;
using PersianCalendarUtilities;
using ValdaLor.Code;
using Xunit;

namespace EasyCSR.Tests
{
    /// <summary>
    /// PersianDateHelper, Farsi and EasyConvertor on known days: 2024-03-20, a Wednesday, is
    /// 1403/01/01; 1403 is a leap year, so its Esfand has 30 days and 1402's has 29.
    /// </summary>
    public class PersianDateTests
    {
        private static readonly DateTime Nowruz1403 = new DateTime(2024, 3, 20);

        [Fact]
        public void Dates_OnAKnownDay()
        {
            Assert.Equal("1403/01/01", PersianDateHelper.FormatPersianDateNumeric(Nowruz1403));
            Assert.Equal("14030101", PersianDateHelper.FormatPersianDateCompact(Nowruz1403));
            Assert.Equal("1/farvardin/1403", PersianDateHelper.FormatPersianDateInWords(Nowruz1403));
            // That day falls in month 8 of 1403, which is the third season, so the code is year ×
            // 10 + season, 1403 × 10 + 3 = 14033. GetShamsiYearMonth below gives year × 100 +
            // month = 140308 instead.
            Assert.Equal(14033, PersianDateHelper.GetPersianYearSeasonCode(new DateTime(2024, 11, 1)));
            Assert.Equal(Nowruz1403, PersianDateHelper.ParsePersianDate("1403/01/01"));
            Assert.Equal("1403/01/01", Farsi.GetShortShamsiDate(Nowruz1403));
            Assert.Equal("1 فروردین 1403", Farsi.GetLongShamsiDate(Nowruz1403));
            Assert.Equal(140308, Farsi.GetShamsiYearMonth(new DateTime(2024, 11, 1)));
            Assert.Equal(14033, Farsi.GetShamsiYearSeason(new DateTime(2024, 11, 1)));
            Assert.Equal(Nowruz1403, Farsi.ShamsiToMiladi("1403/01/01"));
        }

        [Fact]
        public void Names_OfDaysMonthsAndSeasons()
        {
            Assert.Equal("CHAHARSHANBEH", PersianDateHelper.GetPersianDayName(Nowruz1403));
            Assert.Equal("چهارشنبه", Farsi.GetDay(Nowruz1403));
            Assert.Equal("mehr", PersianDateHelper.ToWordsSecondary("07"));
            // Month names are matched case-sensitively: the capitalised spelling is not recognised
            // and comes back as 1.
            Assert.Equal(12, PersianDateHelper.ParseMonthNumber("esfand"));
            Assert.Equal(1, PersianDateHelper.ParseMonthNumber("Esfand"));
            Assert.Equal("اسفند", Farsi.GetMonth("12"));
            Assert.Equal("", Farsi.GetMonth("13"));
            Assert.Equal(12, Farsi.GetMonthNumber("اسفند"));
            // The argument packs year × 100 + month, while the season name takes year × 10 +
            // season, so 14031 is spring 1403.
            Assert.Equal("March 2024", Farsi.GetMonthMiladiDate(202403));
            Assert.Equal("بهار 1403", Farsi.GetSeasonShamsiDate(14031));
            Assert.Equal("Err", new EasyConvertor().CMonth("1"));
            Assert.True(PersianDateHelper.IsWeekendName("جمعه"));
            Assert.False(PersianDateHelper.IsWeekendName("Sunday"));
        }

        [Fact]
        public void Numbers_InWords()
        {
            Assert.Equal("یک هزار و دویست", PersianDateHelper.NumberToWords("1200"));
            Assert.Equal("دو میلیون و یکصد و پنج", PersianDateHelper.NumberToWords("2000105"));
            // Leading zeros are ignored, so an all-zero number is spelled as zero.
            Assert.Equal("صفر", PersianDateHelper.NumberToWords("000"));
            Assert.Equal("سیزده", PersianDateHelper.ToWordsTwoDigits("13"));
            Assert.Equal("", PersianDateHelper.ToWordsTwoDigits("1a"));
            Assert.Equal("یک هزار و دویست", Farsi.IntConvertor("1200"));
            Assert.Equal("نامشخص", Farsi.IntConvertor(""));
            // Thirteen digits go past billions, so the top part is said as five thousand billion.
            Assert.Equal("پنج هزار میلیارد و یک هزار", Farsi.IntConvertor("5000000001000"));
            Assert.Equal("یک هزار و دویست", new EasyConvertor().IntConvertor("1200"));
            Assert.Equal("دو میلیون", new EasyConvertor().IntConvertor("2000000"));
        }

        [Fact]
        public void Dates_InWords()
        {
            Assert.Equal("یک فروردین هزار و چهارصد و سه", Farsi.GetShamsiDateLetter(Nowruz1403));
            // For 1398 only the last two digits, 98, are spelled, while 1403 on the next line is
            // spelled in full with a leading one. Farsi.GetShamsiDateLetter above leaves that
            // leading one out.
            Assert.Equal("نه مرداد نود و هشت", new EasyConvertor().DateConvertor("1398/05/09"));
            Assert.Equal("یک فروردین یک هزار و چهارصد و سه", new EasyConvertor().DateConvertor("1403/01/01"));
            // Day, month and year are joined by underscores with the month in Latin letters, and
            // the year's parts are separated by three spaces where the other helpers put the word
            // و.
            Assert.Equal("یک_farvardin_یک هزار   چهارصد   دو", PersianDateHelper.FormatPersianDateSpelledOut(new DateTime(2023, 3, 21)));
        }

        [Fact]
        public void Digits_ConvertBothWays()
        {
            Assert.Equal("V۱.۰.۹", PersianDateHelper.ToPersianDigits("V1.0.9"));
            // Only the Persian digits are converted; the Arabic-Indic three at the end is left as
            // it is.
            Assert.Equal("1403/01 ٣", PersianDateHelper.ToLatinDigits("۱۴۰۳/۰۱ ٣"));
            Assert.Equal('۷', PersianDateHelper.ToPersianDigit('7'));
            Assert.Equal("۱۲", Farsi.EnToFa("12"));
            Assert.Equal("12", Farsi.FaToEn("۱۲"));
        }

        [Fact]
        public void Months_RangesAndLengths()
        {
            Assert.Equal(30, PersianDateHelper.GetDaysInMonth(1403, 12));
            Assert.Equal(29, PersianDateHelper.GetDaysInMonth(1402, 12));
            Assert.Equal(31, PersianDateHelper.GetDaysInMonth(1403, 6));
            Assert.Equal(30, Farsi.GetMonthDays(1403, 7));
            PersianDateHelper.GetMonthRange(1403, 12, out DateTime? first, out DateTime? last);
            // The range is inclusive and spans the 30 days of the leap Esfand.
            Assert.Equal(new DateTime(2025, 2, 19), first);
            Assert.Equal(new DateTime(2025, 3, 20), last);
            Assert.Equal(new DateTime(2025, 3, 20), PersianDateHelper.GetMonthEndDate(1403, 12));
            Assert.Equal(Nowruz1403, PersianDateHelper.CreateMonthStartDate(1403, 1));
            Farsi.SetMonthDates(1402, 12, out first, out last);
            Assert.Equal(new DateTime(2024, 3, 19), last);
            Assert.Equal(new DateTime(2024, 3, 19), Farsi.GetLastDayOfMonth(1402, 12));
        }

        [Fact]
        public void Parsing_FailsOnBadText()
        {
            Assert.True(PersianDateHelper.TryParsePersianDate("1403/12/30"));
            Assert.False(PersianDateHelper.TryParsePersianDate("1402/12/30"));
            Assert.False(PersianDateHelper.TryParsePersianDate("1403-01-01"));
            Assert.False(Farsi.ValidShamsiDate("1403/00/01"));
            // An impossible month makes ParsePersianDate throw, where TryParsePersianDate just
            // returns false.
            Assert.Throws<ArgumentOutOfRangeException>(() => PersianDateHelper.ParsePersianDate("1403/13/01"));
            Assert.Equal(new DateTime(2024, 3, 20), PersianDateHelper.ParseGregorianDate("03/20/2024"));
            // Text that does not parse as month/day/year falls back to a fixed default date
            // instead of throwing, and Farsi.SetDateString does the same.
            Assert.Equal(new DateTime(2017, 1, 1), PersianDateHelper.ParseGregorianDate("20/03"));
            Assert.Equal(new DateTime(2017, 1, 1), Farsi.SetDateString("x"));
            // With a single-digit month and day, DateConvertor returns an error string instead of
            // words.
            Assert.Equal("Err In RF_Date2Str", new EasyConvertor().DateConvertor("1403/1/1"));
            // 8 × 60 + 30 = 510. Text without a colon has no minutes part and throws instead of
            // returning.
            Assert.Equal(510, PersianDateHelper.ParseTimeToMinutes("8:30"));
            Assert.Throws<IndexOutOfRangeException>(() => PersianDateHelper.ParseTimeToMinutes("830"));
            // 125 minutes is 2 hours and 5 minutes, each padded to two digits.
            Assert.Equal("02:05", PersianDateHelper.FormatMinutesAsTime(125));
            Assert.Equal("08:30", Farsi.GetTime(Farsi.SetTime("08:30")));
        }
    }
}
