using System;
using System.Collections;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.WinForm.Startup;
using Xunit;

namespace Tests.Trucks
{
    /// <summary>
    /// Signs in through the sign-in stand-in against the server stand-in on a free loopback port
    /// (ServiceConfigs.xml written next to the tests, the former one put back), creates the local
    /// databases as the client's sign-in does and downloads the master data.
    /// </summary>
    public class TruckFixture : IDisposable
    {
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServiceConfigs.FileName);
        private readonly string former;
        public readonly int Port;

        public TruckFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            new Thread(() => StubServer.Program.Main(new[] { Port.ToString() })) { IsBackground = true }.Start();
            former = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "052_NORRARELWinFormStartup", ServiceConfigs.FileName))
                .Replace("127.0.0.1:8099", "127.0.0.1:" + Port));
            // SubSystem.db from the schema 009 ships (the sign-in then adds only what it lacks).
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB");
            File.Delete(Path.Combine(folder, "SubSystem.db"));
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(folder, "SubSystem.db")))
            using (var command = new SQLiteCommand(File.ReadAllText(Path.Combine(folder, "SubSystem.sql")), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            using (var login = new FrmLogin())
            {
                login.Login("admin", "123456");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            new SqliteBasicDataManager().DownloadAllByOneVersionRequestNoInThread();
        }

        public void Dispose()
        {
            AuthManager.SignOut();
            if (former == null) File.Delete(path); else File.WriteAllText(path, former);
        }

        public string Store(string family)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return client.DownloadString("http://127.0.0.1:" + Port + "/__store?family=" + Uri.EscapeDataString(family));
        }
    }

    /// <summary>
    /// Each view as the main window opens it: scans go through the form's own key handler, the
    /// background worker uploads to the server stand-in, Delete removes the row on the server and
    /// locally.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class TruckViewTests : IClassFixture<TruckFixture>
    {
        private readonly TruckFixture fixture;

        public TruckViewTests(TruckFixture fixture)
        {
            this.fixture = fixture;
        }

        public static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 300; i++)
            {
                Application.DoEvents();
                try { if (condition()) return true; } catch (Exception) { }
                Thread.Sleep(50);
            }
            return false;
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        public static void Scan(Form form, string code)
        {
            ((Control)Field(form, "txtScan")).Text = code;
            form.GetType().GetMethod("txtScan_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new KeyEventArgs(Keys.Enter) });
        }

        public static string Message(Form form) => ((Control)Field(form, "lblShowErrorMsg")).Text;

        /// <summary>Answers the next message box (the delete confirmation) with Yes.</summary>
        public static void AnswerYes()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    timer.Stop();
                    box.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
        }

        private static void Delete(Form form, DataGridView grid)
        {
            grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
            form.GetType().GetMethod("HotKeyF2", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }

        /// <summary>
        /// A tag view: the tag (and seals) go into the list its worker uploads, the server holds
        /// the record under the tag, and Delete takes it off the server and the list.
        /// </summary>
        private void TagViewJob(Form form, string family, string tag, params string[] seals)
        {
            using (form)
            {
                form.Show();
                foreach (string seal in seals) Scan(form, seal);
                Scan(form, tag);
                var list = (IList)form.GetType().GetProperty("ScanedList").GetValue(null);
                Assert.True(list.Count == 1, Message(form));
                dynamic row = list[0];
                Assert.True(Until(() => row.UploadStatus == 2), (string)row.UploadResult);
                Assert.Contains(tag, fixture.Store(family));
                foreach (string seal in seals) Assert.Contains(seal, fixture.Store(family));

                Scan(form, tag);
                Assert.Equal(1, list.Count);

                Delete(form, (DataGridView)Field(form, "grid"));
                Assert.Empty(list);
                Assert.DoesNotContain(tag, fixture.Store(family));
            }
        }

        [Fact]
        public void DepartureTakesATruckTagAndUploadsIt()
        {
            TagViewJob(new NORRAREL.SubSystem.TruckStart.FrmNewStartTruck(), "/op/truck", "C210000001");
        }

        [Fact]
        public void ArrivalTakesATruckTagAndUploadsIt()
        {
            TagViewJob(new NORRAREL.SubSystem.TruckArrive.FrmNewArriveTruck(), "/op/truck", "C210000001");
        }

        [Fact]
        public void UnsealingTakesSealsAndATruckTagAndUploadsThem()
        {
            TagViewJob(new NORRAREL.SubSystem.SolutionCar.FrmSolutionCar(), "/op/truck", "C210000001", "F210000001", "F210000002");
        }

        [Fact]
        public void ArrivalAndUnsealingTakesSealsAndATruckTagAndUploadsThem()
        {
            TagViewJob(new NORRAREL.SubSystem.ArriveAndSolution.FrmArriveAndSolution(), "/op/arriveAndSolution", "C210000001", "F210000001");
        }
    }
}
