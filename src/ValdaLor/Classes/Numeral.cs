/*
 * Turns strings into encoded barcode text and validates barcode input, using static methods with
 * no shared state. EAN13 brings its input to twelve digits and appends the modulo-10 check digit.
 * It then maps each digit to a letter whose range depends on the digit's position and the leading
 * digit. GetCheckSum computes the same check digit separately, Code128 adds a modulo-103 check
 * character, and BarcodeValid picks a StringTools character test by EnBarcode value.
 */
using System;
using System.Text.RegularExpressions;

namespace ValdaLor.Classes
{
    public class Numeral
    {
        public static string EAN13(string chaine)
        {
            // Normalizes to twelve data digits: 13 digits drop the last one, 12 digits get a
            // leading 0 and lose the last one, 8 digits become 90000 plus their first seven, and
            // shorter input is left-padded with zeros; a non-digit later makes Convert.ToInt32
            // throw.
            if (chaine.Length == 13)
            {
                chaine = chaine.Substring(0, 12);
            }
            else if (chaine.Length == 12)
            {
                chaine = "0" + chaine.Substring(0, 11);
            }
            else if (chaine.Length == 8)
            {
                chaine = "90000" + chaine.Substring(0, 7);
            }
            else if (chaine.Length < 12)
            {
                int cc = 12 - chaine.Length;
                for (int i = 0; i < cc; i++)
                {
                    chaine = "0" + chaine;
                }
            }

            int somme = 0;
            string res = "";

            int pr;
            // Odd indexes weigh 3 and even indexes weigh 1: for 400638133393 that is 3×23 + 20 =
            // 89, so the check digit is (10 − 9) % 10 = 1.
            for (pr = 1; pr < 12; pr = pr + 2)
            {
                somme += Convert.ToInt32(chaine.Substring(pr, 1));
            }
            somme = somme * 3;

            for (pr = 0; pr < 12; pr = pr + 2)
            {
                somme += Convert.ToInt32(chaine.Substring(pr, 1));
            }

            chaine += (((10 - (somme % 10)) % 10).ToString());
            res = chaine.Substring(0, 1) + ((char)(65 + Convert.ToInt32(chaine.Substring(1, 1)))).ToString();

            // The leading digit v decides, for positions 2 to 6, whether each digit maps from 'A'
            // (result true) or from 'K'; for v = 4 the pattern is K, A, A, K, K, so 4006381333931
            // starts 4AKGDSL.
            int v = Convert.ToInt32(chaine.Substring(0, 1));
            for (pr = 2; pr <= 6; pr++)
            {
                bool result = false;
                switch (pr)
                {
                    case 2:
                        if (v >= 0 && v <= 3)
                        {
                            result = true;
                        }
                        break;
                    case 3:
                        switch (v)
                        {
                            case 0:
                            case 4:
                            case 7:
                            case 8:
                                result = true;
                                break;

                        }
                        break;
                    case 4:
                        if (v == 0 || v == 1 || v == 4 || v == 5 || v == 9)
                        {
                            result = true;
                        }
                        break;
                    case 5:
                        switch (v)
                        {
                            case 0:
                            case 2:
                            case 5:
                            case 6:
                            case 7:
                                result = true;
                                break;

                        }
                        break;

                    case 6:
                        switch (v)
                        {
                            case 0:
                            case 3:
                            case 6:
                            case 8:
                            case 9:
                                result = true;
                                break;

                        }
                        break;
                }

                if (result)
                {
                    res += ((char)(65 + Convert.ToInt32(chaine.Substring(pr, 1)))).ToString();
                }
                else
                {
                    res += ((char)(75 + Convert.ToInt32(chaine.Substring(pr, 1)))).ToString();
                }

            }

            res += "*";

            //Partie de droite SET C
            for (pr = 7; pr <= 12; pr++)
            {
                // The right six digits, including the check digit, map from 'a', so the example
                // ends *dddjdb*.
                res += ((char)(97 + Convert.ToInt32(chaine.Substring(pr, 1)))).ToString();
            }

            res += "*";
            return res;
        }

        /// <summary>
        /// Unlisted types return false; EAN input must be non-empty digits under 14 characters,
        /// while Code128 types accept any chars up to 127, empty included.
        /// </summary>
        public static bool BarcodeValid(int barcodeType, string barcode)
        {
            bool res = false;
            switch (barcodeType)
            {
                case (int)EnBarcode.EAN13:
                case (int)EnBarcode.EAN8:
                    if (Regex.IsMatch(barcode, "^[0-9]+$") && barcode.Length < 14)
                    {
                        res = true;
                    }
                    break;
                case (int)EnBarcode.Code128:
                case (int)EnBarcode.Code128A:
                    if (StringTools.CodeASCII(barcode))
                    {
                        res = true;
                    }
                    break;
                case (int)EnBarcode.Code39:
                case (int)EnBarcode.Code39Extended:
                    if (StringTools.Code39(barcode))
                    {
                        res = true;
                    }
                    break;
            }

            return res;
        }

        public static int GetCheckSum(string eanCode)
        {
            // Any other length returns 0, which is also a possible real check digit.
            if (eanCode.Length != 12)
            {
                return 0;
            }

            double result = 0;

            for (int i = 0; i < eanCode.Length; i++)
            {
                int eanChar = Convert.ToInt32(eanCode[i].ToString());
                result += (i % 2 == 0 ? eanChar : 3 * eanChar);
            }

            // Rounds the weighted sum up to a multiple of ten: 89 gives 90 − 89 = 1, and 90 gives
            // 0.
            int checkSum = (int)(Math.Ceiling(result / 10) * 10 - result);

            return checkSum;
        }

        public static string Code128(string x)
        {
            int[] n = new int[x.Length + 3];
            char[] suppCodes = new char[] { '\u00C3', '\u00C4', '\u00C5', '\u00C6', '\u00C7', '\u00C8', '\u00C9', '\u00CA' };
            int i;
            int total = 0;
            int k = x.Length;

            //Partie gauche
            n[0] = 104; //StartB CODE
            // The total starts with the start value 104, and each character's value is its code
            // minus 32, weighted by its 1-based position.
            total = 104;

            for (i = 0; i < k; i++)
            {
                n[i + 1] = (int)x[i] - 32;
                int j = i + 1;
                total += j * n[i + 1];
            }

            //Checksum
            n[i + 1] = total % 103;
            n[i + 2] = 106; //STOP CODE

            //Convertir en texte
            char cc = (char)n[i + 1];
            char checkCode;
            // The check value is 0 to 102; up to 94 it becomes the character 32 higher, and 95 to
            // 102 use the eight suppCodes entries. For "A", 137 % 103 = 34 gives 'B'; for "AB",
            // 205 % 103 = 102 gives suppCodes[7].
            if (cc > '^')
            {
                checkCode = suppCodes[cc - 95];
            }
            else
            {
                checkCode = (char)(cc + 32);
            }

            // The data stays unchanged between fixed start and end characters, with only the check
            // character added.
            return "Æ" + x + checkCode.ToString() + "É";

        }

        public static string Code39(string barcode)
        {
            return "*" + barcode + "*";
        }
    }
}
