/*
 * Converts between Gregorian DateTime values and the Persian calendar, and turns numbers, months
 * and weekdays into Persian words or Latin transliterations, each through its own static method
 * with no shared state besides three read-only word tables. Date formatting methods build a
 * PersianCalendar per call and read year, month and day from it, then pass those parts as strings
 * to lookup switches keyed on "1" or "01" style input. Number spelling goes from NumberToWords,
 * which splits a 15-digit padded string into five groups, through ToWordsThreeDigits to
 * ToWordsTwoDigits and LeadingDigitWord. Parsing methods split on '/' or ':' and rebuild dates or
 * minute counts, and the month-range helpers find a month's end as the day before the next month's
 * first day.
 */
using System;
using System.Globalization;

namespace PersianCalendarUtilities
{
    class PersianDateHelper
    {
        /// <summary>
        /// Index is the digit value; index 0 is empty so a number whose ones digit is zero adds no
        /// unit word.
        /// </summary>
        private static readonly string[] UnitWords = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه" };
        private static readonly string[] TeenWords = { "ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        /// <summary>
        /// Entries 0 and 1 are empty because ToWordsTwoDigits reads tens 0 from UnitWords and tens
        /// 1 from TeenWords, never from this table.
        /// </summary>
        private static readonly string[] TensWords = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };

        /// <summary>
        /// Returns day, month name and year joined by '/'; the day and year stay unpadded digits
        /// and only the month is spelled out.
        /// </summary>
        public static string FormatPersianDateInWords(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();

            string Y = pc.GetYear(d).ToString();
            string M = pc.GetMonth(d).ToString();
            string D = pc.GetDayOfMonth(d).ToString();
            // M is unpadded, so it matches the "1".."12" cases of ToWordsSecondary.
            return D + "/" + ToWordsSecondary(M) + "/" + Y;
        }

        public static string HundredsToWordsPrimary(int n)
        {
            int SD = n / 100;
            // Spells only the last two digits (through ToWordsPrimary, so only 1 to 12 give words)
            // and appends the hundreds count as a numeral; for 305 this is the word for 5, " و ",
            // then "3".
            return ToWordsPrimary((n % 100) + "") + " و " + SD;
        }

        public static string TensToWordsPrimary(int n)
        {
            int SD = n / 10;
            // Spells the ones digit through DigitWordsPrimary, which knows only 1 to 4, then
            // appends the tens count as a numeral.
            return DigitWordsPrimary((n % 10) + "") + " و " + SD;
        }

        public static string HundredsToWordsSecondary(int n)
        {
            int SD = n / 100;
            // Same shape as HundredsToWordsPrimary, but the two-digit remainder goes through the
            // month-name table, so only remainders 1 to 12 produce text.
            return ToWordsSecondary((n % 100) + "") + " و " + SD;
        }

        public static string TensToWordsSecondary(int n)
        {
            int SD = n / 10;
            // Same shape as TensToWordsPrimary, using the uppercase transliterated digit words;
            // ones digits above 4 or zero give an empty prefix.
            return DigitWordsSecondary((n % 10) + "") + " و " + SD;
        }

        public static string FormatPersianDateNumeric(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            string Y = pc.GetYear(d).ToString();
            // The "0#" format pads single digits to two, so month 3 becomes "03" and the result
            // sorts as text in date order.
            string M = pc.GetMonth(d).ToString("0#");
            string D = pc.GetDayOfMonth(d).ToString("0#");
            return Y + "/" + M + "/" + D;
        }

        /// <summary>
        /// Maps "1"–"12", with or without a leading zero for 1–9, to Persian words; any other
        /// input, including "0" or "13", returns an empty string.
        /// </summary>
        public static string ToWordsPrimary(string n)
        {
            string nr = "";
            switch (n)
            {
                case "1":
                case "01":
                    nr = "یک";
                    break;
                case "2":
                case "02":
                    nr = "دو";
                    break;
                case "3":
                case "03":
                    nr = "سه";
                    break;
                case "4":
                case "04":
                    nr = "چهار";
                    break;
                case "5":
                case "05":
                    nr = "پنج";
                    break;
                case "6":
                case "06":
                    nr = "شش";
                    break;
                case "7":
                case "07":
                    nr = "هفت";
                    break;
                case "8":
                case "08":
                    nr = "هشت";
                    break;
                case "9":
                case "09":
                    nr = "نه";
                    break;
                case "10":
                    nr = "ده";
                    break;
                case "11":
                    nr = "یازده";
                    break;
                case "12":
                    nr = "دوازده";
                    break;
            }
            return nr;
        }

        /// <summary>
        /// Handles only the single digits 1 to 4; every other string yields an empty string.
        /// </summary>
        public static string DigitWordsPrimary(string n)
        {
            string nr = "";
            switch (n)
            {
                case "1":
                    nr = "یک";
                    break;
                case "2":
                    nr = "دو";
                    break;
                case "3":
                    nr = "سه";
                    break;
                case "4":
                    nr = "چهار";
                    break;
            }
            return nr;
        }

        /// <summary>
        /// Maps a month number string to its transliterated Persian month name; ParseMonthNumber is
        /// the reverse mapping. Unknown input returns an empty string.
        /// </summary>
        public static string ToWordsSecondary(string n)
        {
            string nr = "";
            switch (n)
            {
                case "1":
                case "01":
                    nr = "farvardin";
                    break;
                case "2":
                case "02":
                    nr = "ordibehesht";
                    break;
                case "3":
                case "03":
                    nr = "khordad";
                    break;
                case "4":
                case "04":
                    nr = "tir";
                    break;
                case "5":
                case "05":
                    nr = "mordad";
                    break;
                case "6":
                case "06":
                    nr = "shahrivar";
                    break;
                case "7":
                case "07":
                    nr = "mehr";
                    break;
                case "8":
                case "08":
                    nr = "aban";
                    break;
                case "9":
                case "09":
                    nr = "azar";
                    break;
                case "10":
                    nr = "dey";
                    break;
                case "11":
                    nr = "bahman";
                    break;
                case "12":
                    nr = "esfand";
                    break;
            }
            return nr;
        }

        public static string DigitWordsSecondary(string n)
        {
            string nr = "";
            switch (n)
            {
                case "1":
                    nr = "YEK";
                    break;
                case "2":
                    nr = "DO";
                    break;
                case "3":
                    nr = "SE";
                    break;
                case "4":
                    nr = "CHAHAR";
                    break;
            }
            return nr;
        }

        /// <summary>
        /// Exact, case-sensitive match of the lowercase names from ToWordsSecondary; any unmatched
        /// string, including null, falls back to 1 because that is the initial value.
        /// </summary>
        public static int ParseMonthNumber(string n)
        {
            int month = 1;
            switch (n)
            {
                case "farvardin":
                    month = 1;
                    break;
                case "ordibehesht":
                    month = 2;
                    break;
                case "khordad":
                    month = 3;
                    break;
                case "tir":
                    month = 4;
                    break;
                case "mordad":
                    month = 5;
                    break;
                case "shahrivar":
                    month = 6;
                    break;
                case "mehr":
                    month = 7;
                    break;
                case "aban":
                    month = 8;
                    break;
                case "azar":
                    month = 9;
                    break;
                case "dey":
                    month = 10;
                    break;
                case "bahman":
                    month = 11;
                    break;
                case "esfand":
                    month = 12;
                    break;
            }
            return month;
        }

        /// <summary>
        /// Every DayOfWeek value has a case, so the empty default only survives for an out-of-range
        /// enum value.
        /// </summary>
        public static string GetPersianDayName(DateTime d)
        {
            string day = "";
            switch (d.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    day = "JOMAH";
                    break;
                case DayOfWeek.Monday:
                    day = "DOSHANBEH";
                    break;
                case DayOfWeek.Saturday:
                    day = "SHANBEH";
                    break;
                case DayOfWeek.Sunday:
                    day = "YEKSHANBEH";
                    break;
                case DayOfWeek.Thursday:
                    day = "PANJSHANBEH";
                    break;
                case DayOfWeek.Tuesday:
                    day = "SESHANBEH";
                    break;
                case DayOfWeek.Wednesday:
                    day = "CHAHARSHANBEH";
                    break;
            }
            return day;
        }

        public static string FormatDatePattern(DateTime d)
        {
            // Uses the current culture's calendar and digits; HH gives a 24-hour clock.
            return d.ToString("yyyy-MM-dd HH:mm");
        }
        /// <summary>
        /// Each ASCII digit is shifted up by 1728, the same offset ToLatinDigits subtracts for its
        /// '۰'..'۹' range, so a round trip through both returns the original digits; other
        /// characters pass through unchanged and null yields an empty string.
        /// </summary>
        public static string ToPersianDigits(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";
            string ans = "";
            foreach (char c in s)
            {
                if (c >= '0' && c <= '9')
                    ans += ((char)(c + 1728)).ToString();
                else
                    ans += c.ToString();
            }
            return ans;
        }

        /// <summary>
        /// Single-character form of ToPersianDigits with the same offset.
        /// </summary>
        public static char ToPersianDigit(char c)
        {
            if (c >= '0' && c <= '9')
                return (char)(c + 1728);
            else
                return c;
        }

        /// <summary>
        /// Inverse of ToPersianDigits; ASCII digits and all other characters are copied as they
        /// are.
        /// </summary>
        public static string ToLatinDigits(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";
            string ans = "";
            foreach (char c in s)
            {
                if (c >= '۰' && c <= '۹')
                    ans += ((char)(c - 1728)).ToString();
                else
                    ans += c.ToString();
            }
            return ans;
        }

        public static char ToLatinDigit(char c)
        {
            if (c >= '۰' && c <= '۹')
                return (char)(c - 1728);
            else
                return c;
        }

        /// <summary>
        /// Expects "hours:minutes"; "07:30" gives 7 * 60 + 30 = 450. Input without a colon or with
        /// non-numeric parts throws rather than returning a value.
        /// </summary>
        public static int ParseTimeToMinutes(string s)
        {
            string[] s2 = s.Split(':');
            int h = Int32.Parse(s2[0]);
            int m = Int32.Parse(s2[1]);

            return ((h * 60) + m);
        }

        /// <summary>
        /// Inverse of ParseTimeToMinutes for non-negative input: 450 gives "07:30". Hours do not
        /// wrap at 24, so 1500 gives "25:00".
        /// </summary>
        public static string FormatMinutesAsTime(int time)
        {
            int h = time / 60;
            int m = time - (60 * h);
            return h.ToString("00") + ":" + m.ToString("00");
        }
        /// <summary>
        /// Same padded parts as FormatPersianDateNumeric with no separators, giving an
        /// eight-character key for four-digit years.
        /// </summary>
        public static string FormatPersianDateCompact(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            string Y = pc.GetYear(d).ToString();
            string M = pc.GetMonth(d).ToString("0#");
            string D = pc.GetDayOfMonth(d).ToString("0#");
            return Y + M + D;
        }
        public static string FormatPersianDateSpelledOut(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            string Y = pc.GetYear(d).ToString();
            string M = pc.GetMonth(d).ToString();
            string D = pc.GetDayOfMonth(d).ToString();
            // Every joining " و " in the year's words becomes spaces, so "یک هزار و ..." becomes
            // words separated by spaces, while a "و" inside a word such as "دو" stays.
            Y = NumberToWords(Y).Replace(" و ", "   ");
            // The day keeps its " و " joiners, unlike the year, and the three parts are joined
            // with underscores.
            D = NumberToWords(D);
            M = ToWordsSecondary(M);
            return D + "_" + M + "_" + Y;
        }

        /// <summary>
        /// Expects "year/month/day" in Persian calendar numbers; wrong part counts, non-numbers or
        /// out-of-range values throw.
        /// </summary>
        public static DateTime ParsePersianDate(string s)
        {
            PersianCalendar pc = new PersianCalendar();
            string[] parts = s.Split('/');
            return new DateTime(Int32.Parse(parts[0]), Int32.Parse(parts[1]), Int32.Parse(parts[2]), pc);
        }

        /// <summary>
        /// Runs the same construction as ParsePersianDate and maps any exception, including a null
        /// argument, to false; the built date is discarded.
        /// </summary>
        public static bool TryParsePersianDate(string s)
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                string[] parts = s.Split('/');
                new DateTime(Int32.Parse(parts[0]), Int32.Parse(parts[1]), Int32.Parse(parts[2]), pc);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Persian hundreds word for a single digit; "0" and any unmatched string give
        /// an empty string.
        /// </summary>
        public static string LeadingDigitWord(string n)
        {
            string ans = "";
            switch (n)
            {
                case "0":
                    ans = "";
                    break;
                case "1":
                    ans = "یکصد";
                    break;
                case "2":
                    ans = "دویست";
                    break;
                case "3":
                    ans = "سیصد";
                    break;
                case "4":
                    ans = "چهارصد";
                    break;
                case "5":
                    ans = "پانصد";
                    break;
                case "6":
                    ans = "ششصد";
                    break;
                case "7":
                    ans = "هفتصد";
                    break;
                case "8":
                    ans = "هشتصد";
                    break;
                case "9":
                    ans = "نهصد";
                    break;
            }
            return ans;
        }

        /// <summary>
        /// Pads a one-digit input to two and rejects anything not exactly two ASCII digits with an
        /// empty string. "07" reads UnitWords[7]; "15" reads TeenWords[5]; "25" gives TensWords[2]
        /// + " و " + UnitWords[5]; "00" gives UnitWords[0], which is empty.
        /// </summary>
        public static string ToWordsTwoDigits(string n)
        {
            string ans = "";
            if (n.Length == 0)
            {
                return "";
            }
            else if (n.Length == 1)
            {
                n = "0" + n;
            }

            if (n.Length != 2 || n[0] < '0' || n[0] > '9' || n[1] < '0' || n[1] > '9')
            {
                return ans;
            }

            int tens = n[0] - '0';
            int ones = n[1] - '0';
            if (tens == 0)
            {
                return UnitWords[ones];
            }
            if (tens == 1)
            {
                return TeenWords[ones];
            }

            ans = TensWords[tens];
            if (ones != 0)
            {
                ans += " و " + UnitWords[ones];
            }
            return ans;
        }

        /// <summary>
        /// Left-pads to three digits and returns an empty string for "000". Strings longer than
        /// three are not truncated, so callers pass exactly three.
        /// </summary>
        public static string ToWordsThreeDigits(string n)
        {
            string ans = "";
            if (n.Length == 0)
            {
                return "";
            }
            else if (n.Length == 1)
            {
                n = "00" + n;
            }
            else if (n.Length == 2)
            {
                n = "0" + n;
            }

            if (n == "000")
            {
                return "";
            }

            // The joiner is added only when both the hundreds digit and the last two digits are
            // non-zero: "400" gives the hundreds word alone, "040" the tens word alone, "403" both
            // with " و " between.
            if (n.Substring(1, 2) != "00" && n.Substring(0, 1) != "0")
            {
                ans = " و ";
            }
            return LeadingDigitWord(n.Substring(0, 1)) + ans + ToWordsTwoDigits(n.Substring(1, 2));
        }

        /// <summary>
        /// Takes a string of up to 15 decimal digits and spells it in Persian, returning the zero
        /// word for empty or all-zero input. After left-padding, the groups at offsets 0, 3, 6, 9
        /// and 12 are trillions, billions, millions, thousands and units. For "1403", padded to
        /// twelve zeros then "1403", the thousands group "001" gives the unit word for 1 plus the
        /// thousand word, "و " is added because "403" is non-zero, and "403" adds the hundreds
        /// word, " و " and the unit word for 3.
        /// </summary>
        public static string NumberToWords(string n)
        {
            string ans = "";
            if (n.Length == 0)
            {
                return "صفر";
            }
            else if (n.Length < 15)
            {
                n = new string('0', 15 - n.Length) + n;
            }
            if (n == new string('0', 15))
            {
                return "صفر";
            }
            if (n.Substring(0, 3) != "000")
            {
                ans = ans + ToWordsThreeDigits(n.Substring(0, 3)) + " تریلیون ";
                // "و " joins trillions to what follows only when the billions group itself is
                // non-zero.
                if (n.Substring(3, 12) != "000000000000" && n.Substring(3, 3) != "000")
                {
                    ans += "و ";
                }
            }

            if (n.Substring(3, 3) != "000")
            {
                ans = ans + ToWordsThreeDigits(n.Substring(3, 3)) + " ملیارد ";
                if (n.Substring(6, 9) != "000000000")
                {
                    ans += "و ";
                }
            }
            else
            if (n.Substring(0, 3) != "000")
            {
                ans += "ملیارد ";
            }

            if (n.Substring(6, 3) != "000")
            {
                ans = ans + ToWordsThreeDigits(n.Substring(6, 3)) + " میلیون ";
                if (n.Substring(9, 6) != "000000")
                {
                    ans += "و ";
                }
            }

            if (n.Substring(9, 3) != "000")
            {
                ans = ans + ToWordsThreeDigits(n.Substring(9, 3)) + " هزار ";
                if (n.Substring(12, 3) != "000")
                {
                    ans += "و ";
                }
            }

            if (n.Substring(12, 3) != "000")
            {
                ans += ToWordsThreeDigits(n.Substring(12, 3));
            }

            // Trimming three characters removes the trailing "و " together with the space before
            // it.
            if (ans.EndsWith("و "))
            {
                return ans.Substring(0, ans.Length - 3);
            }

            return (ans);
        }

        /// <summary>
        /// Counts days from the first of the month to the first of the next; month 12 compares
        /// against month 1 of the next year, so the leap-year length of the last month comes from
        /// PersianCalendar. A month outside 1 to 12 throws when the first date is built.
        /// </summary>
        public static int GetDaysInMonth(int year, int month)
        {

            System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
            DateTime first = new DateTime(year, month, 1, p);
            DateTime DateTo;

            if (month >= 12)
            {
                DateTo = new DateTime(year + 1, 1, 1, p);
            }
            else
            {
                DateTo = new DateTime(year, month + 1, 1, p);
            }

            return (int)DateTo.Subtract(first).TotalDays;
        }

        public static DateTime CreateMonthStartDate(int Year, int month)
        {
            System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
            // Gives midnight on the first day, the same value GetMonthStartDate returns.
            DateTime dateTo = p.ToDateTime(Year, month, 1, 0, 0, 0, 0);
            return dateTo;
        }

        /// <summary>
        /// Both outputs are always assigned when no exception occurs, even though their types are
        /// nullable. EndDay is the day before the next month starts and keeps midnight as its time.
        /// </summary>
        public static void GetMonthRange(int Year, int month, out DateTime? FirstDay, out DateTime? EndDay)
        {
            System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
            FirstDay = new DateTime(Year, month, 1, p);
            DateTime DateTo;

            if (month >= 12)
            {
                DateTo = new DateTime(Year + 1, 1, 1, p);
            }
            else
            {
                DateTo = new DateTime(Year, month + 1, 1, p);
            }
            EndDay = DateTo.AddDays(-1);

        }

        public static bool IsWeekendName(string s)
        {


            // Exact, case-sensitive comparison against four strings: the English names Friday and
            // Saturday and two Persian words.
            if (s == "Friday" || s == "Saturday" || s == "جمعه" || s == "شنبه")
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }

        public static string NormalizePersianLetters(string txt)
        {
            // Lowercases first, then swaps the two listed letter variants for their alternates so
            // text entered with either form compares equal.
            return (txt.ToLower().Replace('ي', 'ی').Replace('ك', 'ک'));
        }
        public static string FormatDateSlashed(DateTime d)
        {
            // Month first, then day, then year; "0#" pads month and day to two digits.
            return d.Month.ToString("0#") + "/" +
                d.Day.ToString("0#") + "/" +
                d.Year.ToString("0#");
        }

        /// <summary>
        /// Reads "month/day/year" as written by FormatDateSlashed; any parse or range failure
        /// returns a fixed fallback date instead of throwing.
        /// </summary>
        public static DateTime ParseGregorianDate(string d)
        {
            try
            {
                string[] s = d.Split('/');
                return new DateTime(Int32.Parse(s[2]), Int32.Parse(s[0]), Int32.Parse(s[1]));
            }
            catch
            {
                return new DateTime(2017, 1, 1);
            }
        }
        public static int GetPersianYear(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.GetYear(d);
        }

        public static int GetPersianMonth(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.GetMonth(d);
        }
        /// <summary>
        /// Concatenates the year digits with the two-digit month, so month 7 contributes "07" and
        /// the number sorts by year then month.
        /// </summary>
        public static int GetPersianYearMonthNumber(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            string Y = pc.GetYear(d).ToString();
            string M = pc.GetMonth(d).ToString("0#");
            return int.Parse(Y + M);
        }
        /// <summary>
        /// Appends a quarter digit to the year digits: months 1–3 give 1, 4–6 give 2, 7–9 give 3
        /// and 10–12 give 4.
        /// </summary>
        public static int GetPersianYearSeasonCode(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();
            string Y = pc.GetYear(d).ToString();
            string M = pc.GetMonth(d).ToString("0#");
            string D = "";
            if (M == "01" || M == "02" || M == "03")
                D = "1";
            else if (M == "04" || M == "05" || M == "06")
                D = "2";
            else if (M == "07" || M == "08" || M == "09")
                D = "3";
            else if (M == "10" || M == "11" || M == "12")
                D = "4";
            return int.Parse(Y + D);
        }
        /// <summary>
        /// Same next-month-minus-one-day arithmetic as GetMonthRange, returning only the end date.
        /// </summary>
        public static DateTime GetMonthEndDate(int Year, int month)
        {
            System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
            DateTime DateTo;

            if (month >= 12)
            {
                DateTo = new DateTime(Year + 1, 1, 1, p);
            }
            else
            {
                DateTo = new DateTime(Year, month + 1, 1, p);
            }
            DateTo = DateTo.AddDays(-1);
            return (DateTo);
        }
        public static DateTime GetMonthStartDate(int Year, int month)
        {
            System.Globalization.PersianCalendar p = new System.Globalization.PersianCalendar();
            DateTime DateTo = new DateTime(Year, month, 1, p);
            return (DateTo);
        }
    }
}
