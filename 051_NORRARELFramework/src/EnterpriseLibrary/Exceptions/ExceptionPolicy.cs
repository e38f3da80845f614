/*
 * Logs an exception under the policy name and, when display is true, also shows its message to the
 * user.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.EnterpriseLibrary.Exceptions
{
    /// <summary>
    /// 异常策略：写入日志，界面策略再提示用户
    /// </summary>
    public static class ExceptionPolicy
    {
        public static void HandleException(Exception ex, string policyName, bool display)
        {
            // A null exception is logged as the text (null), and no message box is shown.
            Logger.Write(ex == null ? "(null)" : ex.ToString(), policyName);
            if (display && ex != null)
            {
                // Shows only Message, not the stack trace; MessageBox blocks the calling thread
                // until the user closes it.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
