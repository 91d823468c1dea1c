/*
 * Static helpers that convert Gregorian DateTime values into Persian (Shamsi) calendar parts,
 * names and strings, and back again, convert digits between Latin and Persian forms, and spell out
 * integers as Persian words. Every date helper creates its own PersianCalendar, so the class holds
 * no shared state and needs no call order. Compact integer keys pass between pairs of methods:
 * GetShamsiYearMonth and GetShamsiYearSeason pack a date into an int, and GetMonthShamsiDate and
 * GetSeasonShamsiDate unpack it into display text. Number spelling goes from IntConvertor, which
 * splits a zero-padded 15-digit string into 3-digit groups, to C3d, which joins the hundreds word
 * from F1 with the two-digit word from F2.
 */
namespace ValdaLor.Code
{
    using System;
    using System.Globalization;
    using System.Linq;

    class Farsi
    {
        /// <summary>
        /// Builds "day monthname year" from the Persian parts of dt; day and year are not
        /// zero-padded, and the month name comes from GetMonth, whose one-digit keys match the
        /// unpadded ToString output.
        /// </summary>
        public static string GetLongShamsiDate(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(dt).ToString();
            string month = pc.GetMonth(dt).ToString();
            string day = pc.GetDayOfMonth(dt).ToString();

            return day + " " + Farsi.GetMonth(month) + " " + year;
        }

        public static string GetMonthMiladiDate(int yearMonth)
        {
            // Expects year*100+month, e.g. 123405 gives year 1234 and month 5; month.ToString()
            // yields "5", which GetMonthEn matches by its one-digit keys.
            int year = yearMonth / 100;
            int month = yearMonth % 100;
            return GetMonthEn(month.ToString()) + " " + year.ToString();
        }

        public static string GetSeasonMiladiDate(int yearSeason)
        {
            // Expects year*10+season, e.g. 12343 gives season 3 and year 1234, so the text is "Q3
            // 1234".
            int year = yearSeason / 10;
            int season = yearSeason % 10;
            return GetSeasonEn(season.ToString()) + " " + year.ToString();
        }

        public static string GetMonthShamsiDate(int yearMonth)
        {
            // Unpacks the key built by GetShamsiYearMonth: 123407 / 100 = 1234 and 123407 % 100 =
            // 7, giving the seventh Persian month name followed by " 1234".
            int year = yearMonth / 100;
            int month = yearMonth % 100;
            return GetMonth(month.ToString()) + " " + year.ToString();
        }

        public static string GetSeasonShamsiDate(int yearSeason)
        {
            // Unpacks the key from GetShamsiYearSeason: 12343 gives season 3 and year 1234; a
            // season digit outside 1–4 gives an empty name, so the text then starts with a space.
            int year = yearSeason / 10;
            int season = yearSeason % 10;
            return GetSeason(season.ToString()) + " " + year.ToString();
        }

        /// <summary>
        /// Returns "yyyy/MM/dd" in the Persian calendar with month and day padded to two digits,
        /// the same slash layout that ShamsiToMiladi and ValidShamsiDate split.
        /// </summary>
        public static string GetShortShamsiDate(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(dt).ToString();
            string month = pc.GetMonth(dt).ToString("00");
            string day = pc.GetDayOfMonth(dt).ToString("00");

            return year + "/" + month + "/" + day;
        }

        /// <summary>
        /// Maps a month number string to its English name; both "7" and "07" forms are accepted,
        /// and any other input, null included, returns an empty string.
        /// </summary>
        public static string GetMonthEn(string str)
        {
            string s = "";
            switch (str)
            {
                case "1": s = "January"; break;
                case "2": s = "February"; break;
                case "3": s = "March"; break;
                case "4": s = "April"; break;
                case "5": s = "May"; break;
                case "6": s = "June"; break;
                case "7": s = "July"; break;
                case "8": s = "August"; break;
                case "9": s = "September"; break;
                case "10": s = "October"; break;
                case "11": s = "November"; break;
                case "12": s = "December"; break;
                case "01": s = "January"; break;
                case "02": s = "February"; break;
                case "03": s = "March"; break;
                case "04": s = "April"; break;
                case "05": s = "May"; break;
                case "06": s = "June"; break;
                case "07": s = "July"; break;
                case "08": s = "August"; break;
                case "09": s = "September"; break;
            }
            return s;
        }

        /// <summary>
        /// Maps "1"–"4" to "Q1"–"Q4"; any other input returns an empty string.
        /// </summary>
        public static string GetSeasonEn(string str)
        {
            string s = "";
            switch (str)
            {
                case "1": s = "Q1"; break;
                case "2": s = "Q2"; break;
                case "3": s = "Q3"; break;
                case "4": s = "Q4"; break;
            }
            return s;
        }

        /// <summary>
        /// Persian counterpart of GetMonthEn: maps "1"–"12" and "01"–"09" to the Persian month
        /// names in calendar order, and returns an empty string otherwise.
        /// </summary>
        public static string GetMonth(string str)
        {

            string s = "";
            switch (str)
            {
                case "1": s = "فروردین"; break;
                case "2": s = "اردیبهشت"; break;
                case "3": s = "خرداد"; break;
                case "4": s = "تیر"; break;
                case "5": s = "مرداد"; break;
                case "6": s = "شهریور"; break;
                case "7": s = "مهر"; break;
                case "8": s = "آبان"; break;
                case "9": s = "آذر"; break;
                case "10": s = "دی"; break;
                case "11": s = "بهمن"; break;
                case "12": s = "اسفند"; break;

                case "01": s = "فروردین"; break;
                case "02": s = "اردیبهشت"; break;
                case "03": s = "خرداد"; break;
                case "04": s = "تیر"; break;
                case "05": s = "مرداد"; break;
                case "06": s = "شهریور"; break;
                case "07": s = "مهر"; break;
                case "08": s = "آبان"; break;
                case "09": s = "آذر"; break;
            }

            return s;
        }
        /// <summary>
        /// Maps season digits "1"–"4" to the Persian season names in calendar order; other input
        /// returns an empty string.
        /// </summary>
        public static string GetSeason(string str)
        {

            string s = "";
            switch (str)
            {
                case "1": s = "بهار"; break;
                case "2": s = "تابستان"; break;
                case "3": s = "پاییز"; break;
                case "4": s = "زمستان"; break;
            }

            return s;
        }

        /// <summary>
        /// Reverse of GetMonth for full month names only; padded or numeric input does not match.
        /// </summary>
        public static int GetMonthNumber(string month)
        {
            switch (month)
            {
                case "فروردین": return 1;
                case "اردیبهشت": return 2;
                case "خرداد": return 3;
                case "تیر": return 4;
                case "مرداد": return 5;
                case "شهریور": return 6;
                case "مهر": return 7;
                case "آبان": return 8;
                case "آذر": return 9;
                case "دی": return 10;
                case "بهمن": return 11;
                case "اسفند": return 12;
            }
            // Unmatched names, null included, fall through to month 1 instead of raising an error.
            return 1;
        }

        /// <summary>
        /// Returns the Persian weekday name for dt.DayOfWeek; all seven DayOfWeek values have a
        /// case.
        /// </summary>
        public static string GetDay(DateTime dt)
        {
            string s = "";
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Friday: s = "جمعه"; break;
                case DayOfWeek.Monday: s = "دوشنبه"; break;
                case DayOfWeek.Saturday: s = "شنبه"; break;
                case DayOfWeek.Sunday: s = "یکشنبه"; break;
                case DayOfWeek.Thursday: s = "پنجشنبه"; break;
                case DayOfWeek.Tuesday: s = "سه شنبه"; break;
                case DayOfWeek.Wednesday: s = "چهارشنبه"; break;
            }

            return s;
        }

        public static string ToTimeString(DateTime dt)
        {
            // "HH" is the 24-hour clock, so a time of 14:05 gives "14:05" with no AM/PM marker.
            return dt.ToString("HH:mm");
        }

        public static string EnToFa(string text)
        {
            // Null or empty input returns an empty string instead of throwing.
            if (string.IsNullOrEmpty(text))
                return "";

            string s = "";
            foreach (char ch in text)
            {
                // Adding 1728 shifts '0' (code 48) to 1776, which is '۰', the lower bound FaToEn
                // tests, so each Latin digit lands on its Persian digit, e.g. '5' (53) becomes
                // 1781, '۵'; all other characters are copied unchanged.
                if (ch >= '0' && ch <= '9')
                    s += ((char)(ch + 1728)).ToString();
                else
                    s += ch.ToString();
            }

            return s;
        }

        /// <summary>
        /// Single-character form of the string overload, using the same 1728 offset.
        /// </summary>
        public static char EnToFa(char ch)
        {
            if (ch >= '0' && ch <= '9')
                return ((char)(ch + 1728));
            else
                return ch;
        }

        public static string FaToEn(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";

            string s = "";
            foreach (char ch in text)
            {
                // Inverse of EnToFa: only characters in the '۰'–'۹' range are shifted down by
                // 1728; characters outside that range are copied unchanged.
                if (ch >= '۰' && ch <= '۹')
                    s += ((char)(ch - 1728)).ToString();
                else
                    s += ch.ToString();
            }

            return s;
        }

        /// <summary>
        /// Character form of FaToEn with the same range test.
        /// </summary>
        public static char FaToEn(char ch)
        {
            if (ch >= '۰' && ch <= '۹')
                return ((char)(ch - 1728));
            else
                return ch;
        }

        /// <summary>
        /// Converts "H:mm" text to minutes since midnight, e.g. "08:30" gives 8*60+30 = 510; text
        /// without a colon fails on ar[1], and non-numeric parts make int.Parse throw.
        /// </summary>
        public static int SetTime(string time)
        {
            string[] ar = time.Split(':');
            int h = int.Parse(ar[0]);
            int m = int.Parse(ar[1]);
            return h * 60 + m;
        }

        /// <summary>
        /// Inverse of SetTime: 510 gives 510/60 = 8 and 510%60 = 30, so the result is "08:30", with
        /// both parts padded to two digits.
        /// </summary>
        public static string GetTime(int time)
        {
            int h = time / 60;
            int m = time % 60;

            return h.ToString("00") + ":" + m.ToString("00");
        }
        /// <summary>
        /// Same parts as GetShortShamsiDate without separators, e.g. year 1234, month 5, day 9 give
        /// "12340509"; with four-digit years these strings sort in date order.
        /// </summary>
        public static string GetShamsiDateNumber(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(dt).ToString();
            string month = pc.GetMonth(dt).ToString("00");
            string day = pc.GetDayOfMonth(dt).ToString("00");

            return year + month + day;
        }
        /// <summary>
        /// Spells the day and year as Persian words through IntConvertor and names the month
        /// through GetMonth.
        /// </summary>
        public static string GetShamsiDateLetter(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(dt).ToString();
            string month = pc.GetMonth(dt).ToString();
            string day = pc.GetDayOfMonth(dt).ToString();

            // IntConvertor spells 1234 as the word for one, the thousand word, " و ", then the
            // rest; the Replace drops that leading one, so four-digit years read as "thousand and
            // ...".
            year = Farsi.IntConvertor(year).Replace("یک هزار", "هزار");
            day = Farsi.IntConvertor(day);
            month = Farsi.GetMonth(month);

            return day + " " + month + " " + year;
        }

        /// <summary>
        /// Parses "year/month/day" in the Persian calendar and returns the matching Gregorian
        /// DateTime at midnight; a wrong number of parts, non-numeric parts or out-of-range values
        /// throw.
        /// </summary>
        public static DateTime ShamsiToMiladi(string date)
        {
            PersianCalendar pc = new PersianCalendar();
            string[] s = date.Split('/');
            return new DateTime(int.Parse(s[0]), int.Parse(s[1]), int.Parse(s[2]), pc);
        }

        /// <summary>
        /// Runs the same parse as ShamsiToMiladi inside a catch-all, so any exception, a null date
        /// or a day past the month's end included, becomes false.
        /// </summary>
        public static bool ValidShamsiDate(string date)
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                string[] s = date.Split('/');
                DateTime dt = new DateTime(int.Parse(s[0]), int.Parse(s[1]), int.Parse(s[2]), pc);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Hundreds word for one digit: "0" gives an empty string so C3d can skip the hundreds,
        /// "1"–"9" give the Persian hundreds words, and any other input returns an empty string.
        /// </summary>
        public static string F1(string s)
        {
            string t = "";

            switch (s)
            {
                case "0": t = ""; break;
                case "1": t = "یکصد"; break;
                case "2": t = "دویست"; break;
                case "3": t = "سیصد"; break;
                case "4": t = "چهارصد"; break;
                case "5": t = "پانصد"; break;
                case "6": t = "ششصد"; break;
                case "7": t = "هفتصد"; break;
                case "8": t = "هشتصد"; break;
                case "9": t = "نهصد"; break;
            }

            return t;
        }
        /// <summary>
        /// Persian word for a one- or two-digit string; a single digit is padded, so "5" and "05"
        /// read the same, "00" reads as empty so C3d can end on a round hundred, and longer strings
        /// match nothing and return an empty string.
        /// </summary>
        public static string F2(string s)
        {
            string t = "";

            if (s.Length == 0)
                return "";

            if (s.Length == 1) s = "0" + s;

            switch (s)
            {
                case "00": t = ""; break;
                case "01": t = "یک"; break;
                case "02": t = "دو"; break;
                case "03": t = "سه"; break;
                case "04": t = "چهار"; break;
                case "05": t = "پنج"; break;
                case "06": t = "شش"; break;
                case "07": t = "هفت"; break;
                case "08": t = "هشت"; break;
                case "09": t = "نه"; break;

                case "10": t = "ده"; break;
                case "11": t = "یازده"; break;
                case "12": t = "دوازده"; break;
                case "13": t = "سیزده"; break;
                case "14": t = "چهارده"; break;
                case "15": t = "پانزده"; break;
                case "16": t = "شانزده"; break;
                case "17": t = "هفده"; break;
                case "18": t = "هجده"; break;
                case "19": t = "نوزده"; break;

                case "20": t = "بیست"; break;
                case "21": t = "بیست و یک"; break;
                case "22": t = "بیست و دو"; break;
                case "23": t = "بیست و سه"; break;
                case "24": t = "بیست و چهار"; break;
                case "25": t = "بیست و پنج"; break;
                case "26": t = "بیست و شش"; break;
                case "27": t = "بیست و هفت"; break;
                case "28": t = "بیست و هشت"; break;
                case "29": t = "بیست و نه"; break;

                case "30": t = "سی"; break;
                case "31": t = "سی و یک"; break;
                case "32": t = "سی و دو"; break;
                case "33": t = "سی و سه"; break;
                case "34": t = "سی و چهار"; break;
                case "35": t = "سی و پنج"; break;
                case "36": t = "سی و شش"; break;
                case "37": t = "سی و هفت"; break;
                case "38": t = "سی و هشت"; break;
                case "39": t = "سی و نه"; break;

                case "40": t = "چهل"; break;
                case "41": t = "چهل و یک"; break;
                case "42": t = "چهل و دو"; break;
                case "43": t = "چهل و سه"; break;
                case "44": t = "چهل و چهار"; break;
                case "45": t = "چهل و پنج"; break;
                case "46": t = "چهل و شش"; break;
                case "47": t = "چهل و هفت"; break;
                case "48": t = "چهل و هشت"; break;
                case "49": t = "چهل و نه"; break;

                case "50": t = "پنجاه"; break;
                case "51": t = "پنجاه و یک"; break;
                case "52": t = "پنجاه و دو"; break;
                case "53": t = "پنجاه و سه"; break;
                case "54": t = "پنجاه و چهار"; break;
                case "55": t = "پنجاه و پنج"; break;
                case "56": t = "پنجاه و شش"; break;
                case "57": t = "پنجاه و هفت"; break;
                case "58": t = "پنجاه و هشت"; break;
                case "59": t = "پنجاه و نه"; break;

                case "60": t = "شصت"; break;
                case "61": t = "شصت و یک"; break;
                case "62": t = "شصت و دو"; break;
                case "63": t = "شصت و سه"; break;
                case "64": t = "شصت و چهار"; break;
                case "65": t = "شصت و پنج"; break;
                case "66": t = "شصت و شش"; break;
                case "67": t = "شصت و هفت"; break;
                case "68": t = "شصت و هشت"; break;
                case "69": t = "شصت و نه"; break;

                case "70": t = "هفتاد"; break;
                case "71": t = "هفتاد و یک"; break;
                case "72": t = "هفتاد و دو"; break;
                case "73": t = "هفتاد و سه"; break;
                case "74": t = "هفتاد و چهار"; break;
                case "75": t = "هفتاد و پنج"; break;
                case "76": t = "هفتاد و شش"; break;
                case "77": t = "هفتاد و هفت"; break;
                case "78": t = "هفتاد و هشت"; break;
                case "79": t = "هفتاد و نه"; break;

                case "80": t = "هشتاد"; break;
                case "81": t = "هشتاد و یک"; break;
                case "82": t = "هشتاد و دو"; break;
                case "83": t = "هشتاد و سه"; break;
                case "84": t = "هشتاد و چهار"; break;
                case "85": t = "هشتاد و پنج"; break;
                case "86": t = "هشتاد و شش"; break;
                case "87": t = "هشتاد و هفت"; break;
                case "88": t = "هشتاد و هشت"; break;
                case "89": t = "هشتاد و نه"; break;

                case "90": t = "نود"; break;
                case "91": t = "نود و یک"; break;
                case "92": t = "نود و دو"; break;
                case "93": t = "نود و سه"; break;
                case "94": t = "نود و چهار"; break;
                case "95": t = "نود و پنج"; break;
                case "96": t = "نود و شش"; break;
                case "97": t = "نود و هفت"; break;
                case "98": t = "نود و هشت"; break;
                case "99": t = "نود و نه"; break;
            }

            return t;
        }
        /// <summary>
        /// Spells a group of up to three digits, first padding shorter input to three characters,
        /// e.g. "7" becomes "007".
        /// </summary>
        public static string C3d(string s)
        {
            if (s.Length == 0)
                return "";

            if (s.Length == 1) s = "00" + s;
            if (s.Length == 2) s = "0" + s;

            if (s == "000")
                return "";

            string vav = "";
            // The joining " و " goes in only when both the hundreds digit and the last two digits
            // are non-zero: "305" gives the hundreds word, " و ", then the word for five; "300"
            // gives the hundreds word alone; "045" gives only the word for forty-five.
            if (s.Substring(1, 2) != "00" && s.Substring(0, 1) != "0")
                vav = " و ";

            return F1(s.Substring(0, 1)) + vav + F2(s.Substring(1, 2));
        }
        /// <summary>
        /// Spells a non-negative integer string as Persian words. It left-pads the string to 15
        /// digits and reads five 3-digit groups: characters 0–2 take the thousand word and then the
        /// billion word, 3–5 are billions, 6–8 millions, 9–11 thousands and 12–14 units. The
        /// padding covers lengths 1 to 14, so the grouping expects at most 15 digit characters.
        /// </summary>
        public static string IntConvertor(string s)
        {
            string ans = "";
            // Empty input returns the word for unknown; an all-zero value returns the word for
            // zero below.
            if (s.Length == 0)
                return "نامشخص";

            if (s.Length == 1) s = "00000000000000" + s;
            if (s.Length == 2) s = "0000000000000" + s;
            if (s.Length == 3) s = "000000000000" + s;
            if (s.Length == 4) s = "00000000000" + s;
            if (s.Length == 5) s = "0000000000" + s;
            if (s.Length == 6) s = "000000000" + s;
            if (s.Length == 7) s = "00000000" + s;
            if (s.Length == 8) s = "0000000" + s;
            if (s.Length == 9) s = "000000" + s;
            if (s.Length == 10) s = "00000" + s;
            if (s.Length == 11) s = "0000" + s;
            if (s.Length == 12) s = "000" + s;
            if (s.Length == 13) s = "00" + s;
            if (s.Length == 14) s = "0" + s;

            if (s == "000000000000000")
                return "صفر";

            if (s.Substring(0, 3) != "000")
            {
                ans = ans + C3d(s.Substring(0, 3)) + " هزار";
                // A joiner follows the top group only when the billions group has a value;
                // otherwise the else branch below adds the billion word and its joiner.
                if (s.Substring(3, 12) != "000000000000" && s.Substring(3, 3) != "000")
                    ans = ans + " و ";
            }
            if (s.Substring(3, 3) != "000")
            {
                ans = ans + C3d(s.Substring(3, 3)) + " میلیارد";
                if (s.Substring(6, 9) != "000000000")
                    ans = ans + " و ";
            }
            else
            {
                // When the billions group is zero but the top group is not, the top group still
                // needs the billion word, since it counts thousands of billions.
                if (s.Substring(0, 3) != "000")
                    ans = ans + " میلیارد و ";
            }
            if (s.Substring(6, 3) != "000")
            {
                ans = ans + C3d(s.Substring(6, 3)) + " میلیون";
                if (s.Substring(9, 6) != "000000")
                    ans = ans + " و ";
            }
            if (s.Substring(9, 3) != "000")
            {
                ans = ans + C3d(s.Substring(9, 3)) + " هزار";
                if (s.Substring(12, 3) != "000")
                    ans = ans + " و ";
            }
            if (s.Substring(12, 3) != "000")
            {
                ans = ans + C3d(s.Substring(12, 3));
            }

            // A joiner is left at the end when every later group is zero, e.g. 1 followed by
            // twelve zeros gives the one-thousand words, then " میلیارد و " and nothing after;
            // trimming three characters removes that trailing " و ".
            if (ans.EndsWith(" و "))
                return ans.Substring(0, ans.Length - 3);
            else
                return ans;
        }

        /// <summary>
        /// Counts the days in a Persian month as the gap between its first day and the next month's
        /// first day; month 12 rolls over to month 1 of year+1, so the last month gives 29 or 30
        /// depending on the leap year.
        /// </summary>
        public static int GetMonthDays(int year, int month)
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime dt = new DateTime(year, month, 1, pc);
            TimeSpan ts;
            if (month >= 12)
                ts = (new DateTime(year + 1, 1, 1, pc)) - dt;
            else
                ts = (new DateTime(year, month + 1, 1, pc)) - dt;

            // Both dates fall at midnight, so TotalDays is a whole number and the cast loses
            // nothing.
            return (int)ts.TotalDays;
        }

        /// <summary>
        /// Gives the same value as GetFirstDayOfMonth, built through PersianCalendar.ToDateTime
        /// instead of the DateTime constructor.
        /// </summary>
        public static DateTime GetStartDate(int year, int month)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.ToDateTime(year, month, 1, 0, 0, 0, 0);
        }

        /// <summary>
        /// Returns the first and last Persian day of a month as Gregorian midnights; to is the next
        /// month's first day moved back one day, so it is inclusive and carries no time after
        /// midnight.
        /// </summary>
        public static void SetMonthDates(int year, int month, out DateTime? from, out DateTime? to)
        {
            PersianCalendar pc = new PersianCalendar();
            from = new DateTime(year, month, 1, pc);
            if (month >= 12)
                to = new DateTime(year + 1, 1, 1, pc);
            else
                to = new DateTime(year, month + 1, 1, pc);
            to = to.Value.AddDays(-1);
        }
        public static bool isZero(string str)
        {
            // True only for exact matches of zero in Latin or Persian digits, bare or followed by
            // a zero percentage in parentheses; text such as " 0" or "0.0" gives false.
            if (str == "0" || str == "۰" || str == "0 (0%)" || str == "۰ (۰%)")
                return true;
            else
                return false;
        }

        public static string GetSearch(string str)
        {
            // Lowercases the text and swaps the Arabic yeh and kaf for their Persian forms, so
            // text typed with either form compares equal; null input throws.
            return str.ToLower().Replace('ي', 'ی').Replace('ك', 'ک');
        }

        public static string GetDateString(DateTime dt)
        {
            // Formats the Gregorian parts, not the Persian ones, as "MM/dd/yyyy", the layout
            // SetDateString reads back.
            return dt.Month.ToString("00") + "/" + dt.Day.ToString("00") + "/" + dt.Year.ToString("0000");
        }

        public static DateTime SetDateString(string dt)
        {
            try
            {
                string[] s = dt.Split('/');
                // Parts are read in the order month, day, year; any parse or range failure goes to
                // the catch, which returns a fixed fallback date instead of throwing.
                return new DateTime(int.Parse(s[2]), int.Parse(s[0]), int.Parse(s[1]));
            }
            catch { string[] s = dt.Split('/'); return new DateTime(2017, 1, 1); }
        }

        /// <summary>
        /// Persian year of a Gregorian DateTime.
        /// </summary>
        public static int GetShamsiYear(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            return pc.GetYear(dt);
        }

        /// <summary>
        /// Persian month number, 1–12, of a Gregorian DateTime.
        /// </summary>
        public static int GetShamsiMonth(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            return pc.GetMonth(dt);
        }

        /// <summary>
        /// Packs year and month into one int, e.g. year 1234 and month 7 give "1234" + "07", which
        /// parses to 123407, the key GetMonthShamsiDate unpacks.
        /// </summary>
        public static int GetShamsiYearMonth(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(dt).ToString();
            string month = pc.GetMonth(dt).ToString("00");

            return int.Parse(year + month);
        }

        public static int GetShamsiYearSeason(DateTime dt)
        {
            PersianCalendar pc = new PersianCalendar();

            string year = pc.GetYear(dt).ToString();
            string month = pc.GetMonth(dt).ToString("00");

            // Months 1–3 are season 1, 4–6 season 2, 7–9 season 3 and 10–12 season 4; month 8 of
            // year 1234 gives "1234" + "3", which parses to 12343.
            string season = "";
            if (month == "01" || month == "02" || month == "03") season = "1";
            else if (month == "04" || month == "05" || month == "06") season = "2";
            else if (month == "07" || month == "08" || month == "09") season = "3";
            else if (month == "10" || month == "11" || month == "12") season = "4";

            return int.Parse(year + season);
        }

        /// <summary>
        /// Finds the last day by stepping back one day from the next month's first day, so
        /// PersianCalendar settles the month's length, leap years included.
        /// </summary>
        public static DateTime GetLastDayOfMonth(int year, int month)
        {
            PersianCalendar pc = new PersianCalendar();
            DateTime dt;
            if (month >= 12)
                dt = new DateTime(year + 1, 1, 1, pc);
            else
                dt = new DateTime(year, month + 1, 1, pc);
            dt = dt.AddDays(-1);
            return dt;
        }

        /// <summary>
        /// First day of the Persian month as a Gregorian midnight; the DateTime constructor throws
        /// ArgumentOutOfRangeException for a month outside 1–12 or a year the calendar does not
        /// support.
        /// </summary>
        public static DateTime GetFirstDayOfMonth(int year, int month)
        {
            PersianCalendar pc = new PersianCalendar();
            return new DateTime(year, month, 1, pc);
        }
    }
}
