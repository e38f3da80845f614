/*
 * Shows a modal login dialog: the button, or Enter through AcceptButton, passes the trimmed login
 * name and the untrimmed password to AuthManager, then builds the local SQLite tables for the
 * loaded parts. Any exception from either step is logged and its message shown in red, and the
 * dialog stays open; only a complete success sets DialogResult.OK, which lets Program continue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.WinForm.Startup
{
    /// <summary>
    /// 登录：经 AuthManager 以服务配置指定的认证提供程序登录，成功后建立本地数据库
    /// </summary>
    public class FrmLogin : Form
    {
        private readonly TextBox txtLoginName = new TextBox { Location = new Point(100, 20), Width = 200 };
        private readonly TextBox txtPassword = new TextBox { Location = new Point(100, 55), Width = 200, UseSystemPasswordChar = true };
        private readonly Button btnLogin = new Button { Text = "登录", Location = new Point(100, 90), Width = 200 };
        private readonly Label lblMessage = new Label { Location = new Point(20, 125), Size = new Size(320, 40), ForeColor = Color.Red };

        public FrmLogin()
        {
            Text = "登录";
            ClientSize = new Size(360, 175);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "用户名", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "密码", Location = new Point(20, 58), AutoSize = true });
            Controls.AddRange(new Control[] { txtLoginName, txtPassword, btnLogin, lblMessage });
            AcceptButton = btnLogin;
            btnLogin.Click += (sender, e) => Login(txtLoginName.Text.Trim(), txtPassword.Text);
        }

        public void Login(string loginName, string password)
        {
            try
            {
                AuthManager.Authenticate(loginName, password);
                // Runs only after authentication returns, so a database failure still keeps the
                // user at the login dialog.
                LocalDatabase.Create(SqlSugarClientFactory.GetPath, Parts.Load());
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                lblMessage.Text = ex.Message;
                return;
            }
            // Setting DialogResult on a form shown with ShowDialog closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
