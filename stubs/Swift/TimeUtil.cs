// Stand-in for the Swift framework (Swift.TimeUtil, TimerUtil, TimerMgr): wall-clock and tick time helpers.
using System;
using System.Diagnostics;

namespace Swift
{
    /// <summary>
    /// Times are Unix milliseconds (UTC); days and calendar dates are local time.
    /// </summary>
    public static class TimeUtil
    {
        static readonly DateTime LocalEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

        /// <summary>Now, in Unix milliseconds.</summary>
        public static long GetTime()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        /// <summary>A date in Unix milliseconds; a date that is not UTC is taken as local time.</summary>
        public static long GetTime(DateTime time)
        {
            if (time.Kind == DateTimeKind.Utc)
                return new DateTimeOffset(time).ToUnixTimeMilliseconds();
            return new DateTimeOffset(DateTime.SpecifyKind(time, DateTimeKind.Local)).ToUnixTimeMilliseconds();
        }

        /// <summary>Unix milliseconds as a local date and time.</summary>
        public static DateTime GetDateTime(long time)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(time).LocalDateTime;
        }

        /// <summary>The local calendar day of a Unix-millisecond time, counted from 1970-01-01.</summary>
        public static int GetLocalDay(long time)
        {
            return (int)(GetDateTime(time).Date - LocalEpoch).TotalDays;
        }

        /// <summary>Local midnight starting the given day (as GetLocalDay counts), in Unix milliseconds.</summary>
        public static long GetLocalTimeByDay(int day)
        {
            return GetTime(LocalEpoch.AddDays(day));
        }

        /// <summary>Whether two Unix-millisecond times fall on the same local day.</summary>
        public static bool IsSameDay(long time1, long time2)
        {
            return GetLocalDay(time1) == GetLocalDay(time2);
        }

        /// <summary>Midnight of the Monday of the week holding time (weeks run Monday to Sunday).</summary>
        public static DateTime GetCurMonday(DateTime time)
        {
            int sinceMonday = ((int)time.DayOfWeek + 6) % 7;
            return time.Date.AddDays(-sinceMonday);
        }
    }

    public static class TimerUtil
    {
        /// <summary>Supplies the current time to whoever measures with it.</summary>
        public delegate long GetCurTimeCallback();
    }

    public static class TimerMgr
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>Milliseconds since the program started.</summary>
        public static long GetTickCount()
        {
            return clock.ElapsedMilliseconds;
        }
    }
}
