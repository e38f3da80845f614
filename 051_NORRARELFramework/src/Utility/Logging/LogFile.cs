/*
 * Appends timestamped lines, tagged with the managed thread id, to a daily file; a lock serialises
 * writers within the process, and any failure goes to standard error instead of the caller.
 */
using System;
using System.IO;

namespace NORRAREL.Framework.Utility.Logging
{
    /// <summary>
    /// 日志文件：程序目录下 Log\yyyyMMdd.log，每天一个文件
    /// </summary>
    public static class LogFile
    {
        private static readonly object syncRoot = new object();

        public static void Append(string text)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (syncRoot)
                {
                    // Runs on every write, so the folder is recreated if it is deleted while the
                    // program runs; CreateDirectory does nothing when it already exists.
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "] " + text + Environment.NewLine);
                }
            }
            catch (Exception ex)
            {
                // 写日志失败不能影响业务
                Console.Error.WriteLine(ex);
            }
        }
    }
}
