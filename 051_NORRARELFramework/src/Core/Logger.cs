/*
 * Forwards log text to LogFile.Append. It turns an exception into its ToString text and can prefix
 * a category in square brackets.
 */
using System;
using NORRAREL.Framework.Utility.Logging;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class Logger
    {
        public static void Write(string message)
        {
            LogFile.Append(message);
        }

        public static void Write(Exception exception)
        {
            // Convert.ToString returns an empty string for null, so a null exception still appends
            // an empty line.
            LogFile.Append(Convert.ToString(exception));
        }

        public static void Write(string message, string category)
        {
            // A message "x" in category "UIPolicy" is written as "[UIPolicy] x".
            LogFile.Append("[" + category + "] " + message);
        }
    }
}
