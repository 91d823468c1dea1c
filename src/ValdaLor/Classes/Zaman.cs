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
            // The ticks are relabelled as UTC, not converted, so a local dt is read as if it were
            // UTC.
            DateTime utcTime = new DateTime(dt.Ticks, DateTimeKind.Utc);
            return (long)(utcTime - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public static DateTime UnixTimeToDateTime(long unixTime)
        {
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // The result is local time, so passing it to GetUnixTime(dt) is off by the UTC offset.
            dtDateTime = dtDateTime.AddSeconds(unixTime).ToLocalTime();
            return dtDateTime;
        }
    }
}
