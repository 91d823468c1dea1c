/*
 * Checks whether a string is an IPv4 address with an optional port. The input may contain at most
 * one colon. The address must have four dot-separated parts, each 0–255 by the regex. The port
 * must parse as an unsigned 16-bit number.
 */
using System;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

using System.Windows.Forms;


using System.Net.NetworkInformation;

namespace ValdaLor.Classes
{
    public class Internet
    {
        public static bool IsValidIP(string ipAddress)
        {
            if (string.IsNullOrEmpty(ipAddress))
            {
                // Null or empty input counts as valid.
                return true;
            }

            char[] sep = new char[] { ':' };
            string[] ip = ipAddress.Split(sep);
            if (ip.Length > 2)
                return false;

            string ipVal = ip[0];
            // Without a port, this default string always parses, so only the address is checked.
            string port = "8";
            if (ip.Length == 2)
            {
                port = ip[1];
            }

            char[] sep2 = new char[] { '.' };
            if (ipVal.Split(sep2).Length != 4)
            {
                return false;
            }

            if (!Regex.IsMatch(ipVal, "^((25[0-5]|2[0-4]\\d|1?\\d?\\d)\\.){3}(25[0-5]|2[0-4]\\d|1?\\d?\\d)$"))
            {
                return false;
            }
            ushort res;
            if (!ushort.TryParse(port, out res))
            {
                return false;
            }

            return true;
        }
    }

    public class Language
    {
    }
}
