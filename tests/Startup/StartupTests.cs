/*
 * Tests the client's sign-in, main window, local database creation and startup task order, each
 * against the project's ServiceConfigs.xml copied beside the test binaries. The constructor keeps
 * any existing copy's text, and Dispose writes it back or deletes the file. The collection
 * definition here turns off parallel runs for the ServiceConfigs collection, because its tests
 * read or write that same file.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.SQLite;
using System.Reflection;
using System.Windows.Forms;
using C5.Common.Client;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.WinForm.Startup;
using Tests.Handout;
using Xunit;

namespace Tests.Startup
{
    /// <summary>The tests that write ServiceConfigs.xml next to the tests run one at a time.</summary>
    [CollectionDefinition("ServiceConfigs", DisableParallelization = true)]
    public class ServiceConfigsCollection
    {
    }

    /// <summary>
    /// The client's start as Program.Main joins it: the sign-in form, then the main window.
    /// Each test writes the program's ServiceConfigs.xml next to the tests and puts the former one back.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class StartupTests : IDisposable
    {
        /// <summary>
        /// The config file the client reads from its base directory.
        /// </summary>
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        private readonly string former;

        public StartupTests()
        {
            // Null when no file existed, so that Dispose deletes the copy instead of restoring it.
            former = File.Exists(path) ? File.ReadAllText(path) : null;
            // Three levels up from the base directory is the startup project's folder, which holds
            // the reference config; the copy overwrites any file present.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "052_NORRARELWinFormStartup", ServiceConfigs.FileName), path, true);
        }

        public void Dispose()
        {
            if (former == null) File.Delete(path); else File.WriteAllText(path, former);
        }

        [Fact]
        public void AListedUserSignsInAndTheMainWindowListsTheViews()
        {
            using (var login = new FrmLogin())
            {
                // A wrong password shows its message and leaves DialogResult short of OK, so the
                // form stays open.
                login.Login("admin", "wrong");
                Assert.Equal("用户名或密码错误", ClientSession.Field<Label>(login, "lblMessage").Text);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                login.Login("admin", "123456");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            using (var main = new FrmMain())
            {
                // The tree lists each view by Title, or by Route when Title is null, in the order
                // Parts.Views returns them.
                var views = Parts.Views(Parts.Load());
                Assert.Equal(views.Select(v => v.Key.Title ?? v.Key.Route), ClientSession.Field<TreeView>(main, "tvViews").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Contains("尊者首页", views.Select(v => v.Key.Title));

                // Opening the home route adds exactly one view, whose page URL carries the
                // pcBaseVoStr query.
                main.OpenView(FrmMain.HomeRoute);
                Assert.Contains("/appManager/pc/homePage?pcBaseVoStr=", Assert.Single(ClientSession.Views(main)).PageUrl);
            }
        }

        [Fact]
        public void TheTablesOfTheEntityClassesAreCreatedInAFreshDbFolder()
        {
            // A fresh, unique temp folder, so no existing database files are reused.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                // Creates the three database files from the entity classes of the loaded parts.
                LocalDatabase.Create(folder, Parts.Load());
                Assert.Contains("dataversion", Tables(Path.Combine(folder, "SubSystem.db")));
                Assert.Contains("OrgBuildGreenPackageInfo", Tables(Path.Combine(folder, "SubSystem.db")));
                // The log database holds exactly one table.
                Assert.Equal(new[] { "ErrorLog" }, Tables(Path.Combine(folder, "SubSystemLog.db")));
                Assert.Contains("OpRecordTaking", Tables(Path.Combine(folder, "SubSystemOP.db")));
                Assert.Contains("BillSendingInfo", Tables(Path.Combine(folder, "SubSystemOP.db")));
            }
            finally
            {
                // Deleted recursively in finally, whether or not the asserts pass.
                Directory.Delete(folder, true);
            }
        }

        private static string[] Tables(string file)
        {
            // Lists every table name in sqlite_master, in the order SQLite returns them.
            using (var connection = new SQLiteConnection("Data Source=" + file))
            using (var command = new SQLiteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    var names = new System.Collections.Generic.List<string>();
                    while (reader.Read()) names.Add(reader.GetString(0));
                    return names.ToArray();
                }
            }
        }

        [Fact]
        public void StartupTasksComeInTaskSortOrderWithTheMainWindow()
        {
            using (var main = new FrmMainBase())
            {
                var tasks = Parts.Tasks(Parts.Load(), main);
                // A task without a TaskSortAttribute counts as sort 0; inherited attributes are
                // not looked at.
                var sorts = tasks.Select(t => t.GetType().GetCustomAttribute<TaskSortAttribute>(false)?.Sort ?? 0).ToList();
                // The sorts must already be in ascending order.
                Assert.Equal(sorts.OrderBy(s => s), sorts);
                // Each task is handed the same main window instance.
                Assert.All(tasks, t => Assert.Same(main, t.FrmMainBase));
                Assert.Contains(tasks, t => t is SystemParamManagerTask);
                Assert.Contains(tasks, t => t is DeleteOldLogTask);
            }
        }

        [Fact]
        public void SignInNamingTheRestProviderStopsWithItsMessage()
        {
            // Swaps the sign-in provider element for the REST provider; the replacement matches
            // only that exact element text.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<authProvider type=\"SignIn.StandIn.SignInProvider, SignIn.StandIn\" />",
                "<authProvider type=\"NORRAREL.SecurityCenter.Component.RestClientProvider.RestAuthProvider, NORRAREL.SecurityCenter.Component.RestClientProvider\">" +
                "<property name=\"AuthDataService\" type=\"NORRAREL.SecurityCenter.Component.RestClientProvider.RestAuthDataService, NORRAREL.SecurityCenter.Component.RestClientProvider\" /></authProvider>"));
            using (var login = new FrmLogin())
            {
                login.Login("admin", "123456");
                // The REST provider can't reach its service here, so sign-in stops with the
                // network message.
                Assert.Equal("您的网络异常，请重新登录尊者或者重新启动电脑。", ClientSession.Field<Label>(login, "lblMessage").Text);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
        }
    }
}
