/*
 * Wraps MessageBox.Show in fixed caption, button and icon combinations so views show prompts the
 * same way. It also logs UI exceptions before showing their message in an error box. The Show
 * methods block until the dialog closes and return the DialogResult of the button pressed.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 消息框样式
    /// </summary>
    public enum MessageBoxStyle
    {
        /// <summary>
        /// Common and OK are not matched in ShowMessageBox, so both fall to the default branch: an
        /// OK button with an information icon.
        /// </summary>
        Common,
        OK,
        OKCancel,
        YesNo,
        Warber
    }

    /// <summary>
    /// 界面公共方法：消息框与界面异常处理
    /// </summary>
    public static class CommonUI
    {
        public static DialogResult ShowMessageBox(string message, string caption = "提示", MessageBoxStyle style = MessageBoxStyle.Common)
        {
            switch (style)
            {
                case MessageBoxStyle.OKCancel:
                    return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                case MessageBoxStyle.YesNo:
                    return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Warber gives only an OK button, with a warning icon instead of the information
                // icon.
                case MessageBoxStyle.Warber:
                    return MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                default:
                    return MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public static DialogResult ShowErrorMessageBox(string message)
        {
            return MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowQuestionMessageBox(string message)
        {
            return MessageBox.Show(message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowNoticeMessageBox(string message)
        {
            return MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 记录异常并提示
        /// </summary>
        public static void HandleUIException(Exception ex)
        {
            // The exception is logged first, so it is recorded even while the modal error box is
            // still open.
            Logger.Write(ex);
            ShowErrorMessageBox(ex.Message);
        }
    }
}
