using System;

namespace ValdaLor.Classes
{
    public class Zaman
    {
        public static long GetUnixTime()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public static long GetUnixTime(DateTime dt)
        {
            // A local dt is converted to UTC; any other dt is read as UTC.
            DateTime utcTime = dt.Kind == DateTimeKind.Local ? dt.ToUniversalTime() : new DateTime(dt.Ticks, DateTimeKind.Utc);
            return (long)(utcTime - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public static DateTime UnixTimeToDateTime(long unixTime)
        {
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // The result is local time, which GetUnixTime(dt) converts back to UTC.
            dtDateTime = dtDateTime.AddSeconds(unixTime).ToLocalTime();
            return dtDateTime;
        }
    }
}
