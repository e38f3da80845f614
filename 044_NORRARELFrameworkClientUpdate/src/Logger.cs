/*
 * Appends timestamped entries to updateLog.txt in the application directory, with writes
 * serialized by a private lock. A caller waits at most 100 ms for the lock and otherwise silently
 * drops its message. Once the file exceeds 3 MB it is emptied before the next entry. Write errors
 * go to the console. DeleteLog removes the file and ignores any failure.
 */
using System;
using System.IO;
using System.Threading;
using NORRAREL.Framework.Client.Update.Upgrade;

namespace NORRAREL.Framework.Client.Update
{
    public class Logger
    {
        /// <summary>
        /// 3 MB is 3,145,728 bytes. The size is checked before writing, so the file can grow past
        /// this by one entry.
        /// </summary>
        private static readonly long _maxFileLength = 1024 * 1024 * 3;
        private static readonly object _objSync = new object();

        public static void WriteLog(string message)
        {
            bool lockObj = false;
            try
            {
                lockObj = Monitor.TryEnter(_objSync, 100);
                if (!lockObj)
                {
                    return;
                }

                string logFile = Path.Combine(FileHelper.BaseDirectory, "updateLog.txt");

                if (File.Exists(logFile) && (new FileInfo(logFile).Length > _maxFileLength))
                {
                    File.WriteAllText(logFile, "");
                }

                // Each entry is a blank line, a timestamp line and the message line, written as
                // five separate appends.
                File.AppendAllText(logFile, Environment.NewLine);
                File.AppendAllText(logFile, DateTime.Now.ToString(UpgradeConst.DateFormatMiliSeconds));
                File.AppendAllText(logFile, Environment.NewLine);
                File.AppendAllText(logFile, message);
                File.AppendAllText(logFile, Environment.NewLine);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            finally
            {
                if (lockObj)
                {
                    Monitor.Exit(_objSync);
                }
            }
        }
        /// <summary>
        /// 删除日志
        /// </summary>
        public static void DeleteLog()
        {
            try
            {
                var filePath = Path.Combine(FileHelper.BaseDirectory, "updateLog.txt");
                FileUtil.SafeDeleteFile(filePath);
            }
            catch
            {
            }
        }
    }
}
