using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.WinForm.Startup;

namespace Tests.Handout
{
    /// <summary>
    /// The client as a station runs it, for the view tests: the backend stand-in on a free loopback port (one per
    /// process, since the services read their addresses once), ServiceConfigs.xml pointing at it, fresh operation
    /// records, admin signed in through the sign-in stand-in, master data downloaded, and the main window.
    /// </summary>
    public static class ClientSession
    {
        public static int Port { get; private set; }

        public static FrmMain Start()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            if (Port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                new Thread(() => StubServer.Program.Main(new[] { Port.ToString() })) { IsBackground = true }.Start();
                File.Delete(Path.Combine(dir, "DB", "SubSystemOP.db"));
            }
            File.WriteAllText(Path.Combine(dir, ServiceConfigs.FileName), File.ReadAllText(Path.Combine(dir, "..", "..", "..", "052_NORRARELWinFormStartup", ServiceConfigs.FileName))
                .Replace("127.0.0.1:8099", "127.0.0.1:" + Port));
            Environment.CurrentDirectory = dir;
            LocalDatabase.Create(Path.Combine(dir, "DB"), Parts.Load());
            using (var login = new FrmLogin())
            {
                login.Login("admin", "123456");
            }
            var main = new FrmMain();
            // The main window downloads master data on a thread of its own and reports to its status bar;
            // its startup tasks' questions (an operation site to set) are answered No.
            using (AnswerMessageBoxes(DialogResult.No))
            {
                main.Show();
                if (!Until(() => main.Status == "基础资料下载完成"))
                {
                    throw new TimeoutException(main.Status);
                }
            }
            return main;
        }

        /// <summary>
        /// Answers the message boxes shown while the returned timer runs: the given answer where it asks, else OK.
        /// </summary>
        public static System.Windows.Forms.Timer AnswerMessageBoxes(DialogResult answer = DialogResult.Yes)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    var buttons = box.Controls.OfType<Button>().ToList();
                    (buttons.FirstOrDefault(b => b.DialogResult == answer || b.Text.Replace("&", "") == answer.ToString()) ?? buttons.First()).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers a save dialog, while the returned timer runs, with this file (through the Mono dialog's own controls).</summary>
        public static System.Windows.Forms.Timer SaveAs(FileDialog dialog, string path)
        {
            // Mono's dialog would open in the folder it last saved to, which may be gone.
            dialog.InitialDirectory = Path.GetDirectoryName(path);
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var name = (Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                if (name.FindForm()?.Visible == true)
                {
                    name.Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }

        public static void Post(string path, string json)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.UploadString("http://127.0.0.1:" + Port + path, json);
            }
        }

        public static T Open<T>(FrmMain main, string route) where T : FrmBase
        {
            main.OpenView(route);
            var view = main.OpenViews.OfType<T>().Single();
            view.CreateControl();
            Application.DoEvents();
            return view;
        }

        /// <summary>Types into a box and presses Enter there, as a scanner does.</summary>
        public static void Scan(Control box, string text)
        {
            box.Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static string Store(string family)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                return client.DownloadString("http://127.0.0.1:" + Port + "/__store?family=" + Uri.EscapeDataString(family));
            }
        }

        public static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return condition();
        }
    }
}
