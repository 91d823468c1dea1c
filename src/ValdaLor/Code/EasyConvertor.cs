/*
 * Turns digit strings into written Persian words for numbers, months and dates. F1 gives the
 * hundreds word for one digit, and F2 gives the word for a value up to 99. C3d joins those two
 * into the words for one three-digit group. IntConvertor pads its input to fifteen digits, splits
 * it into five groups and appends a scale word after each non-zero group. DateConvertor cuts a
 * ten-character date into day, month and year and spells them through IntConvertor and CMonth.
 * None of the methods check that their input is digits; F1 and F2 map any unknown text to an empty
 * string.
 */
using System;

namespace ValdaLor.Code
{
    class EasyConvertor
    {
        /// <summary>
        /// Maps one digit to its hundreds word, so "3" gives three hundred. "0" and any string
        /// outside the table give an empty string, which lets C3d drop the hundreds part.
        /// </summary>
        public string F1(string s)
        {
            string T = "";
            switch (s)
            {
                case ("0"):
                    T = ""; break;
                case ("1"):
                    T = "یکصد"; break;
                case ("2"):
                    T = "دویست"; break;
                case ("3"):
                    T = "سیصد"; break;
                case ("4"):
                    T = "چهارصد"; break;
                case ("5"):
                    T = "پانصد"; break;
                case ("6"):
                    T = "ششصد"; break;
                case ("7"):
                    T = "هفتصد"; break;
                case ("8"):
                    T = "هشتصد"; break;
                case ("9"):
                    T = "نهصد"; break;
            }

            return T;
        }
        public string F2(string s)
        {
            string T = "";
            if (s.Length == 0)
            {
                return "";
            }
            // A single digit is left-padded so that "7" matches the "07" case instead of falling
            // through to the empty result.
            if (s.Length == 1)
                s = "0" + s;
            switch (s)
            {
                case ("00"):
                    T = ""; break;
                case ("01"):
                    T = "یک"; break;
                case ("02"):
                    T = "دو"; break;
                case ("03"):
                    T = "سه"; break;
                case ("04"):
                    T = "چهار"; break;
                case ("05"):
                    T = "پنج"; break;
                case ("06"):
                    T = "شش"; break;
                case ("07"):
                    T = "هفت"; break;
                case ("08"):
                    T = "هشت"; break;
                case ("09"):
                    T = "نه"; break;
                case ("10"):
                    T = "ده"; break;
                case ("11"):
                    T = "یازده"; break;
                case ("12"):
                    T = "دوازده"; break;
                case ("13"):
                    T = "سیزده"; break;
                case ("14"):
                    T = "چهارده"; break;
                case ("15"):
                    T = "پانزده"; break;
                case ("16"):
                    T = "شانزده"; break;
                case ("17"):
                    T = "هفده"; break;
                case ("18"):
                    T = "هجده"; break;
                case ("19"):
                    T = "نوزده"; break;
                case ("20"):
                    T = "بیست"; break;
                case ("21"):
                    T = "بیست و یک"; break;
                case ("22"):
                    T = "بیست و دو"; break;
                case ("23"):
                    T = "بیست و سه"; break;
                case ("24"):
                    T = "بیست و چهار"; break;
                case ("25"):
                    T = "بیست و پنج"; break;
                case ("26"):
                    T = "بیست و شش"; break;
                case ("27"):
                    T = "بیست و هفت"; break;
                case ("28"):
                    T = "بیست و هشت"; break;
                case ("29"):
                    T = "بیست و نه"; break;
                case ("30"):
                    T = "سی"; break;
                case ("31"):
                    T = "سی و یک"; break;
                case ("32"):
                    T = "سی و دو"; break;
                case ("33"):
                    T = "سی و سه"; break;
                case ("34"):
                    T = "سی و چهار"; break;
                case ("35"):
                    T = "سی و پنج"; break;
                case ("36"):
                    T = "سی و شش"; break;
                case ("37"):
                    T = "سی و هفت"; break;
                case ("38"):
                    T = "سی و هشت"; break;
                case ("39"):
                    T = "سی و نه"; break;
                case ("40"):
                    T = "چهل"; break;
                case ("41"):
                    T = "چهل و یک"; break;
                case ("42"):
                    T = "چهل و دو"; break;
                case ("43"):
                    T = "چهل و سه"; break;
                case ("44"):
                    T = "چهل و چهار"; break;
                case ("45"):
                    T = "چهل و پنج"; break;
                case ("46"):
                    T = "چهل و شش"; break;
                case ("47"):
                    T = "چهل و هفت"; break;
                case ("48"):
                    T = "چهل و هشت"; break;
                case ("49"):
                    T = "چهل و نه"; break;
                case ("50"):
                    T = "پنجاه"; break;
                case ("51"):
                    T = "پنجاه و یک"; break;
                case ("52"):
                    T = "پنجاه و دو"; break;
                case ("53"):
                    T = "پنجاه و سه"; break;
                case ("54"):
                    T = "پنجاه و چهار"; break;
                case ("55"):
                    T = "پنجاه و پنج"; break;
                case ("56"):
                    T = "پنجاه و شش"; break;
                case ("57"):
                    T = "پنجاه و هفت"; break;
                case ("58"):
                    T = "پنجاه و هشت"; break;
                case ("59"):
                    T = "پنجاه و نه"; break;
                case ("60"):
                    T = "شصت"; break;
                case ("61"):
                    T = "شصت و یک"; break;
                case ("62"):
                    T = "شصت و دو"; break;
                case ("63"):
                    T = "شصت و سه"; break;
                case ("64"):
                    T = "شصت و چهار"; break;
                case ("65"):
                    T = "شصت و پنج"; break;
                case ("66"):
                    T = "شصت و شش"; break;
                case ("67"):
                    T = "شصت و هفت"; break;
                case ("68"):
                    T = "شصت و هشت"; break;
                case ("69"):
                    T = "شصت و نه"; break;
                case ("70"):
                    T = "هفتاد"; break;
                case ("71"):
                    T = "هفتاد و یک"; break;
                case ("72"):
                    T = "هفتاد و دو"; break;
                case ("73"):
                    T = "هفتاد و سه"; break;
                case ("74"):
                    T = "هفتاد و چهار"; break;
                case ("75"):
                    T = "هفتاد و پنج"; break;
                case ("76"):
                    T = "هفتاد و شش"; break;
                case ("77"):
                    T = "هفتاد و هفت"; break;
                case ("78"):
                    T = "هفتاد و هشت"; break;
                case ("79"):
                    T = "هفتاد و نه"; break;
                case ("80"):
                    T = "هشتاد"; break;
                case ("81"):
                    T = "هشتاد و یک"; break;
                case ("82"):
                    T = "هشتاد و دو"; break;
                case ("83"):
                    T = "هشتاد و سه"; break;
                case ("84"):
                    T = "هشتاد و چهار"; break;
                case ("85"):
                    T = "هشتاد و پنج"; break;
                case ("86"):
                    T = "هشتاد و شش"; break;
                case ("87"):
                    T = "هشتاد و هفت"; break;
                case ("88"):
                    T = "هشتاد و هشت"; break;
                case ("89"):
                    T = "هشتاد و نه"; break;
                case ("90"):
                    T = "نود"; break;
                case ("91"):
                    T = "نود و یک"; break;
                case ("92"):
                    T = "نود و دو"; break;
                case ("93"):
                    T = "نود و سه"; break;
                case ("94"):
                    T = "نود و چهار"; break;
                case ("95"):
                    T = "نود و پنج"; break;
                case ("96"):
                    T = "نود و شش"; break;
                case ("97"):
                    T = "نود و هفت"; break;
                case ("98"):
                    T = "نود و هشت"; break;
                case ("99"):
                    T = "نود و نه"; break;
            }
            return T;
        }
        /// <summary>
        /// Shorter inputs are left-padded, so "5" becomes "005". An all-zero group returns an empty
        /// string so callers can skip it.
        /// </summary>
        public string C3d(string s)
        {
            string T;
            if (s.Length == 0)
            {
                return "";
            }
            if (s.Length == 1)
                s = "00" + s;
            if (s.Length == 2)
                s = "0" + s;
            if (s == "000")
                return "";
            T = "";
            // The joiner goes in only when both halves are non-empty. "105" gives the hundreds
            // word, " و ", then five; "100" gives the hundreds word alone; "045" gives only
            // forty-five.
            if (s.Substring(1, 2) != "00" && s.Substring(0, 1) != "0")
                T = " و ";
            return F1(s.Substring(0, 1)) + T + F2(s.Substring(1, 2));
        }
        /// <summary>
        /// After padding, the string splits into five three-digit groups. Positions 0-2 count
        /// thousands of billions, 3-5 billions, 6-8 millions, 9-11 thousands and 12-14 units. An
        /// empty input returns a fixed placeholder word rather than zero.
        /// </summary>
        public string IntConvertor(string s)
        {
            string T;
            if (s.Length == 0)
            {
                return ("نامشخص");
            }
            // Each check sees the already padded string, so at most one branch fires and an input
            // of 1 to 14 characters ends up exactly 15 long. For example, "2500" gets eleven
            // leading zeros.
            if (s.Length == 1)
                s = "00000000000000" + s;
            if (s.Length == 2)
                s = "0000000000000" + s;
            if (s.Length == 3)
                s = "000000000000" + s;
            if (s.Length == 4)
                s = "00000000000" + s;
            if (s.Length == 5)
                s = "0000000000" + s;
            if (s.Length == 6)
                s = "000000000" + s;
            if (s.Length == 7)
                s = "00000000" + s;
            if (s.Length == 8)
                s = "0000000" + s;
            if (s.Length == 9)
                s = "000000" + s;
            if (s.Length == 10)
                s = "00000" + s;
            if (s.Length == 11)
                s = "0000" + s;
            if (s.Length == 12)
                s = "000" + s;
            if (s.Length == 13)
                s = "00" + s;
            if (s.Length == 14)
                s = "0" + s;
            // Zero is the only value whose groups all spell to nothing, so it gets its own word
            // here. Both "0" and "0000" reach this check after padding.
            if (s == "000000000000000")
                return "صفر";
            T = "";
            // Example: "1000000000000" pads to "001000000000000". This group "001" gives one plus
            // the thousand word, the else branch below then adds the billion word and a joiner,
            // and the end strips that joiner, leaving one thousand billion.
            if (s.Substring(0, 3) != "000")
            {
                T = T + C3d(s.Substring(0, 3)) + " هزار";
                if (s.Substring(3, 12) != "000000000000")
                {
                    // The joiner is added here only when the billions group will print its own
                    // words. When that group is zero, the else branch below writes the billion
                    // word and joiner instead.
                    if (s.Substring(3, 3) != "000")
                        T = T + " و ";
                }
            }
            if (s.Substring(3, 3) != "000")
            {
                T = T + C3d(s.Substring(3, 3)) + " میلیارد";
                if (s.Substring(6, 9) != "000000000")
                {
                    T = T + " و ";
                }
            }
            else
            {
                // Without this branch, a number whose only non-zero group is the top one would
                // read as a bare thousand rather than a thousand billion.
                if (s.Substring(0, 3) != "000")
                    T = T + " میلیارد و ";
            }
            if (s.Substring(6, 3) != "000")
            {
                T = T + C3d(s.Substring(6, 3)) + " میلیون";
                // The joiner depends on the whole tail, thousands and units together. So 5,000,007
                // gives five million, a joiner, and then seven, with no thousand part.
                if (s.Substring(9, 6) != "000000")
                {
                    T = T + " و ";
                }
            }
            // Example: "2500" gives thousands group "002" (two plus the thousand word), then a
            // joiner, then "500" spelled as five hundred.
            if (s.Substring(9, 3) != "000")
            {
                T = T + C3d(s.Substring(9, 3)) + " هزار";
                if (s.Substring(12, 3) != "000")
                {
                    T = T + " و ";
                }
            }
            if (s.Substring(12, 3) != "000")
            {
                T = T + C3d(s.Substring(12, 3));
            }

            // Strip one trailing " و ", which is exactly 3 chars long and left behind when every
            // group after it was zero.
            if (T.EndsWith(" و "))
            {
                return T.Substring(0, T.Length - 3);
            }
            return T;
        }
        /// <summary>
        /// The month code must be zero-padded two digits from "01" to "12", so "1" does not match.
        /// Anything else returns "Err".
        /// </summary>
        public string CMonth(string s)
        {
            switch (s)
            {
                case "01":
                    return "فروردین";
                case "02":
                    return "اردیبهشت";
                case "03":
                    return "خرداد";
                case "04":
                    return "تیر";
                case "05":
                    return "مرداد";
                case "06":
                    return "شهریور";
                case "07":
                    return "مهر";
                case "08":
                    return "آبان";
                case "09":
                    return "آذر";
                case "10":
                    return "دی";
                case "11":
                    return "بهمن";
                case "12":
                    return "اسفند";
                default:
                    return "Err";
            }
        }
        /// <summary>
        /// Expects year at positions 0-3, month at 5-6 and day at 8-9. Positions 4 and 7 are never
        /// read, so any separator character works. Any length other than 10 returns a fixed error
        /// string instead of throwing.
        /// </summary>
        public string DateConvertor(string s)
        {
            if (s.Length != 10)
            {
                return ("Err In RF_Date2Str");
            }
            string T = "";
            // By default only the last two year digits are spelled, so "1398/04/05" gives five,
            // the month name, and ninety-eight.
            T = this.IntConvertor(s.Substring(8, 2)) + " " + this.CMonth(s.Substring(5, 2)) + " " + this.IntConvertor(s.Substring(2, 2));
            // int.Parse throws FormatException if the first four characters are not a number. For
            // years above 1399, the full year replaces the two-digit form, so "1402/01/10" spells
            // 1402; 1399 itself keeps the two-digit form.
            if (int.Parse(s.Substring(0, 4)) > 1399)
                T = this.IntConvertor(s.Substring(8, 2)) + " " + this.CMonth(s.Substring(5, 2)) + " " + this.IntConvertor(s.Substring(0, 4));
            return T;
        }
    }
}
