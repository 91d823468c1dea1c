/*
 * Static string helpers with no shared state. They provide character-set checks that BarcodeValid
 * uses and a permissive number test with a matching normalizer. They also provide a
 * marker-character appender and a formatter that joins three serial parts.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ValdaLor.Classes
{
    public class StringTools
    {

        /// <summary>
        /// Accepts only characters 0 to 127; an empty string passes.
        /// </summary>
        public static bool CodeASCII(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] > 127)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Allows only digits, uppercase letters and - . space $ / + %, so lowercase fails and an
        /// empty string passes.
        /// </summary>
        public static bool Code39(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];

                if (c >= '0' && c <= '9' || c >= 'A' && c <= 'Z' || c == '-' || c == '.' || c == ' ' || c == '$' || c == '/' || c == '+' || c == '%')
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// After trimming: at most 20 characters, one '.', one '/', and one '-' only in first or
        /// last place. Commas may appear any number of times, and digits may be ASCII or
        /// U+06F0–U+06F9. So "12,345.6-" passes and "1-2" fails.
        /// </summary>
        public static bool IsNumber(string str)
        {
            if (String.IsNullOrEmpty(str))
                return false;

            if (str == "-" || str == "*" || str == ".")
                return false;

            str = str.Trim();
            if (String.IsNullOrEmpty(str) || str.Length > 20)
                return false;

            int countMinus = 0;
            int countSlash = 0;
            int countDot = 0;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];

                if (c == '.')
                {
                    countDot++;
                    if (countDot > 1)
                        return false;
                }
                else if (c == '/')
                {
                    countSlash++;
                    if (countSlash > 1)
                        return false;
                }
                else if (c == '-')
                {
                    if (i > 0 && i < str.Length - 1)
                        return false;

                    countMinus++;
                    if (countMinus > 1)
                        return false;
                }
                else if (c >= '0' && c <= '9')
                {
                    continue;
                }
                else if (c >= '\u06F0' && c <= '\u06F9')
                {
                    continue;
                }
                else if (c == ',')
                {
                    continue;
                }
                else
                    return false;
            }

            return true;
        }

        public static string GetExcellNumber(string str)
        {
            // Maximum capacity is 20. Input longer than 20 characters before trimming makes this
            // constructor throw, and so does appending more than 20. A trimmed empty string fails
            // at the index on the next line.
            StringBuilder str2 = new StringBuilder(str.Length, 20);
            str2.Append(PersianCalendarUtilities.PersianDateHelper.ToLatinDigits(str.Trim()));
            // A trailing minus moves to the front, commas are dropped, and '/' becomes the decimal
            // point, so "1,234/5-" with ASCII digits gives "-1234.5".
            if (str2[str2.Length - 1] == '-')
            {
                str2.Remove(str2.Length - 1, 1);
                str2.Insert(0, '-');
            }

            str2.Replace(",", "").Replace('/', '.');
            return str2.ToString();
        }

        public static string AddHiddenChar()
        {
            char char31 = (char)31;
            return char31.ToString();
        }

        public static string AddHiddenChar(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return String.Empty;
            }

            // A '\0' second character yields empty; otherwise the char 31 marker is appended.
            if (str.Length > 1 && str[1] == '\0')
            {
                return string.Empty;
            }

            return str + AddHiddenChar();
        }

        public static string GetShenasnamehSerial(string serialNumber, string seriNumber, string seriText)
        {
            // With both seri parts empty, serialNumber is returned as is. An empty serialNumber
            // gives seriNumber___seriText. Otherwise "123", "12", "ab" gives "123/12-ab".
            if (seriNumber == "" && seriText == "")
            {
                return serialNumber;
            }
            else if (serialNumber == "")
            {
                return (seriNumber + "___" + seriText).Trim();
            }

            return (serialNumber + "/" + seriNumber + "-" + seriText).Trim();
        }
    }
}
