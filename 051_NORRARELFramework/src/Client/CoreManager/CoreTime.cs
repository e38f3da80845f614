/*
 * Keeps a clock tied to the last server time received and advances it with a local Stopwatch, so
 * reads follow server time without asking the server each time. _baseTime and _elapsed are
 * replaced together under one lock, and reads take the same lock, so a read never pairs a new base
 * with an old stopwatch.
 */
using System;
using System.Diagnostics;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 与服务器同步的时钟：Start/CheckTime 给出服务器时间，此后按本机计时推进
    /// </summary>
    public static class CoreTime
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Until Start or CheckTime is called, the clock reads local time as of the class's first
        /// use, plus the time elapsed since then.
        /// </summary>
        private static DateTime _baseTime = DateTime.Now;
        private static Stopwatch _elapsed = Stopwatch.StartNew();

        /// <summary>
        /// 以服务器时间启动时钟
        /// </summary>
        public static void Start(DateTime serverTime)
        {
            CheckTime(serverTime);
        }

        /// <summary>
        /// 以服务器时间校准时钟
        /// </summary>
        public static void CheckTime(DateTime serverTime)
        {
            lock (_lock)
            {
                _baseTime = serverTime;
                _elapsed = Stopwatch.StartNew();
            }
        }

        /// <summary>
        /// 当前系统时间（服务器时间）
        /// </summary>
        public static DateTime SystemTime
        {
            get
            {
                lock (_lock)
                {
                    // Example: calibrated to 08:00:00 and read 90 s later, it returns 08:01:30,
                    // whatever the local clock shows.
                    return _baseTime + _elapsed.Elapsed;
                }
            }
        }

        /// <summary>
        /// 当前系统时间的文本（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        public static string GetSystemTime => SystemTime.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
