/*
 * The plug-ins' and the station's log: LogSystem.Log writes through log4net, configured once from
 * log4net.config beside the program.
 */
using System;
using System.IO;
using log4net;

namespace AuxiliaryPlugin
{
    public static class LogSystem
    {
        public static class Log
        {
            /// <summary>
            /// The static initializer runs Create once per application domain, before the first
            /// message is written, so configuration never repeats on later calls.
            /// </summary>
            private static readonly ILog log = Create();

            private static ILog Create()
            {
                // The config file is looked up in the application's base directory, not the
                // current working directory.
                FileInfo config = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config"));
                // When the file is absent, no configuration is applied here, but a logger is still
                // returned and every wrapper below still calls it.
                if (config.Exists)
                {
                    log4net.Config.XmlConfigurator.Configure(LogManager.GetRepository(typeof(Log).Assembly), config);
                }
                // The logger is named after the Log type.
                return LogManager.GetLogger(typeof(Log));
            }

            public static void Debug(object message) { log.Debug(message); }
            public static void Info(object message) { log.Info(message); }
            public static void InfoFormat(string format, params object[] args) { log.InfoFormat(format, args); }
            public static void Error(object message) { log.Error(message); }
            public static void Error(object message, Exception ex) { log.Error(message, ex); }
            public static void ErrorFormat(string format, params object[] args) { log.ErrorFormat(format, args); }
        }
    }
}
