/*
 * Shows an upgrade message with the Information icon, and callers choose only between OK and
 * OK/Cancel buttons.
 */
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.Update
{
    /// <summary>
    /// 升级提示框
    /// </summary>
    public static class EasyMsgBox
    {
        public enum EasyButtons
        {
            /// <summary>
            /// Each member has the same value as its MessageBoxButtons counterpart, so the plain
            /// cast in Show maps it directly.
            /// </summary>
            OK = MessageBoxButtons.OK,
            OKCancel = MessageBoxButtons.OKCancel
        }

        public static DialogResult Show(string text, string caption, EasyButtons buttons)
        {
            return MessageBox.Show(text, caption, (MessageBoxButtons)buttons, MessageBoxIcon.Information);
        }
    }
}
