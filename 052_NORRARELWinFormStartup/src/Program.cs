/*
 * Starts the WinForms client: routes unhandled UI-thread exceptions to CommonUI and shows the
 * login dialog modally; only when it returns OK does the main form's message loop run, and
 * cancelling the login ends the program.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.WinForm.Startup
{
    static class Program
    {
        /// <summary>
        /// 客户端入口：登录，建本地库，打开主窗体（主窗体执行启动任务、下载基础资料）
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (sender, e) => CommonUI.HandleUIException(e.Exception);
            using (var login = new FrmLogin())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new FrmMain());
        }
    }
}
