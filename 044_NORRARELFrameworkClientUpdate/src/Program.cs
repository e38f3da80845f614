/*
 * Starts the updater through ShellLoader. On a launch where the AppDomain holds nothing under the
 * shell handle name, ShellLoader only extracts and starts a shell process, and Main then ends. On
 * a launch where it does, the lambda runs: it checks that the configuration loads, installs
 * WinForms exception handlers, asks VerUpgradeService about a newer version, and then either runs
 * the FrmDownView download form or starts the main program through ProcessHelper. Forms or
 * processes started from the new-version checks are followed by SetUpgradeStatus, true with the
 * server's JSoftInfoDTO after the form closes and false with null after starting the main program;
 * the legacy path and a dismissed forced-upgrade box record nothing.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.Update.Upgrade;

namespace NORRAREL.Framework.Client.Update
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            try
            {
                // This executable's own path, the sign string and the 2000 timeout are checked by
                // the constructor and passed to the shell process as command-line arguments.
                ShellLoader loader = new ShellLoader(new ShellStartInfo()
                {
                    MainAppExePath = Assembly.GetExecutingAssembly().Location,
                    MainStartSign = "BAA96D9D4D33",
                    Timeout = 2000
                });
                // args is null here, so startArgs is null inside the lambda, which never reads it.
                loader.Start(startArgs =>
                {
                    try
                    {
                        // Reading AppName checks that the configuration loads; a failure logs the
                        // message and stack, shows a box and ends the run before any handler or
                        // form is set up.
                        string appName = Config.Instance.AppName;
                    }
                    catch (Exception configEx)
                    {
                        Logger.WriteLog(configEx.Message);
                        Logger.WriteLog(configEx.StackTrace);
                        MessageBox.Show("读取配置文件错误");
                        return;
                    }

                    Application.ThreadException += new ThreadExceptionEventHandler(UIThreadException);
                    // SetUnhandledExceptionMode must be called before any window is created, so
                    // this setup precedes every Application.Run below; CatchException routes
                    // UI-thread exceptions to UIThreadException.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    AppExecuteResult<JSoftInfoDTO> checkResult = VerUpgradeService.SafeCheckUpdateVersion();
                    // Three outcomes: not OK with no payload runs the legacy download flow, not OK
                    // with a payload starts the main program, and OK continues to the new flow
                    // below.
                    if (!checkResult.IsOK && checkResult.ReturnObject == null)
                    {
                        Logger.WriteLog("按照旧版升级处理");
                        Application.Run(new FrmDownView());
                        return;
                    }
                    if (!checkResult.IsOK)
                    {
                        Logger.WriteLog("本地版本和远程版本一致，说明已经升级过，不需要尝试升级");
                        ProcessHelper.StartProcessAndExit();
                        VerUpgradeService.SetUpgradeStatus(false, null);
                        return;
                    }

                    Logger.WriteLog("按照新版升级");
                    bool needUpgrade = false;
                    string upgradeTitle = "系统";
                    JSoftInfoDTO softInfo = checkResult.ReturnObject;
                    string softwareType = softInfo.SoftwareType;
                    // ReturnObject may be null, which is why OrgCode is read with ?. below; a null
                    // code matches no split entry.
                    LocalVersionInfo localVersion = VerUpgradeService.GetLocalVersion().ReturnObject;
                    if (softwareType == UpgradeConst.QWVersion)
                    {
                        needUpgrade = true;
                        upgradeTitle = "全网版本系统";
                    }
                    else
                    {
                        // Null lists become empty strings and empty entries are dropped, so
                        // "A01,,B02" gives ["A01","B02"].
                        string[] regionOrgs = (softInfo.RegionOrgs ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        string[] orgs = (softInfo.Orgs ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        bool inRegionGroup = regionOrgs.Contains(localVersion?.OrgCode);
                        bool inOrgGroup = orgs.Contains(localVersion?.OrgCode);
                        // Region-group membership takes precedence: a code listed in both
                        // RegionOrgs and Orgs gets the region-group title.
                        upgradeTitle = inRegionGroup ? "试点版本区域组" : (inOrgGroup ? "试点版本网点组" : "试点版本系统");
                        needUpgrade = true;
                    }

                    //询问升级
                    if (softInfo.UpgradeMode == "1" && needUpgrade)
                    {
                        // Reached only when UpgradeMode is "1"; any other value, including null,
                        // takes the forced path below.
                        softInfo.VersionDesc = softInfo.VersionDesc ?? "";
                        // The separators are the literal two-character text backslash-r and
                        // backslash-n, not real CR/LF, so text holding a literal backslash-n
                        // between two items becomes two lines while real newlines are not split.
                        string[] descLines = softInfo.VersionDesc.Split(new string[] { "\\r", "\\n" }, StringSplitOptions.RemoveEmptyEntries);
                        StringBuilder message = new StringBuilder(string.Format("检测到新版本({0})，您确认要升级吗?", softInfo.SoftwareVersion));
                        message.AppendLine();
                        foreach (string line in descLines)
                        {
                            message.AppendLine(line);
                        }
                        // OK runs the download form and records the upgrade only after the form
                        // closes; Cancel starts the main program without upgrading.
                        if (EasyMsgBox.Show(message.ToString(), string.Format("{0}升级", upgradeTitle), EasyMsgBox.EasyButtons.OKCancel) == DialogResult.OK)
                        {
                            Application.Run(new FrmDownView());
                            VerUpgradeService.SetUpgradeStatus(true, softInfo);
                            return;
                        }
                        Logger.WriteLog("新版询问升级 用户点击取消放弃升级 直接启动尊者系统");
                        ProcessHelper.StartProcessAndExit();
                        VerUpgradeService.SetUpgradeStatus(false, null);
                        return;
                    }

                    // Forced path: used when UpgradeMode is not "1", with no choice offered beyond
                    // OK.
                    if (needUpgrade)
                    {
                        //强制升级
                        Logger.WriteLog("新版强制升级");
                        softInfo.VersionDesc = softInfo.VersionDesc ?? "";
                        string[] descLines = softInfo.VersionDesc.Split(new string[] { "\\r", "\\n" }, StringSplitOptions.RemoveEmptyEntries);
                        StringBuilder message = new StringBuilder(string.Format("检测到新版本({0})", softInfo.SoftwareVersion));
                        message.AppendLine();
                        foreach (string line in descLines)
                        {
                            message.AppendLine(line);
                        }
                        // The box is skipped when the description has no lines or equals "BUG修复"
                        // in any letter case; for example a null description becomes "" and yields
                        // zero lines.
                        bool showMessage = descLines.Length != 0;
                        if (string.Compare("BUG修复", softInfo.VersionDesc, true) == 0)
                        {
                            showMessage = false;
                        }
                        // Defaults to OK so a skipped box still upgrades silently.
                        DialogResult dialogResult = DialogResult.OK;
                        if (showMessage)
                        {
                            dialogResult = EasyMsgBox.Show(message.ToString(), string.Format("{0}升级", upgradeTitle), EasyMsgBox.EasyButtons.OK);
                        }
                        // If the box returns anything other than OK, neither the form nor the
                        // status update runs and the lambda simply ends.
                        if (dialogResult == DialogResult.OK)
                        {
                            Application.Run(new FrmDownView());
                            VerUpgradeService.SetUpgradeStatus(true, softInfo);
                        }
                    }
                    else
                    {
                        Logger.WriteLog("直接启动尊者系统");
                        ProcessHelper.StartProcessAndExit();
                        VerUpgradeService.SetUpgradeStatus(false, null);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                // Catches what escapes the constructor checks or Start, such as a mutex already
                // held; logs the full exception and shows its message.
                Logger.WriteLog("CNM:" + ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reached for UI-thread exceptions because of CatchException mode; shows message and
        /// stack, with a plain fallback box if showing that fails.
        /// </summary>
        private static void UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            try
            {
                MessageBox.Show("Windows窗体线程异常 : \n\n" + t.Exception.Message + Environment.NewLine + t.Exception.StackTrace);
            }
            catch
            {
                MessageBox.Show("不可恢复的Windows窗体异常，应用程序将退出！");
            }
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // If ExceptionObject is not an Exception, this cast throws and the catch below
                // shows the fallback box.
                Exception ex = (Exception)e.ExceptionObject;
                MessageBox.Show("非窗体线程异常 : \n\n" + ex.Message + Environment.NewLine + ex.StackTrace);
            }
            catch
            {
                MessageBox.Show("不可恢复的非Windows窗体线程异常，应用程序将退出！");
            }
        }
    }
}
