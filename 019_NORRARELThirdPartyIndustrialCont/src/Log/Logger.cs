/*
 * Gives each class T its own log4net logger, named after typeof(T), with static Error, Debug and
 * Info methods that write only when that level is enabled. The static constructor runs once per T.
 * If LogSettings.config exists in the application base directory, it is loaded and watched, so
 * edits to it take effect while the program runs.
 */
using System;
using System.IO;
using log4net;

namespace NORRAREL.ThirdParty.IndustrialControl.Log
{
    public sealed class Logger<T>
    {
        private static readonly ILog log;
        static Logger()
        {
            log = log4net.LogManager.GetLogger(typeof(T));

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogSettings.config");
            if (File.Exists(path))
            {
                log4net.Config.XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(path));
            }
        }
        #region 错误级别log
        public static void Error(string message)
        {
            if (log.IsErrorEnabled)
                log.Error(message);
        }
        public static void Error(string message, Exception err)
        {
            if (log.IsErrorEnabled)
                log.Error(message, err);
        }
        #endregion

        #region 调试级别log
        public static void Debug(string message)
        {
            if (log.IsDebugEnabled)
                log.Debug(message);
        }
        #endregion

        #region 信息级别log
        public static void Info(string message)
        {
            if (log.IsInfoEnabled)
                log.Info(message);
        }
        #endregion
    }
}
