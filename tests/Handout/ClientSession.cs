using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.WinForm.Startup;
using Tests.Trucks;
using Xunit;

namespace Tests.Handout
{
    /// <summary>
    /// The client's main window as a station sees it after sign-in, for the view tests: the backend stand-in,
    /// ServiceConfigs.xml, the sign-in and the master data are TruckFixture's (one for the tests of a class).
    /// </summary>
    public partial class HandoutTests : TruckFixtureTests
    {
        public HandoutTests(TruckFixture fixture) : base(fixture)
        {
        }
    }

    public static class ClientSession
    {
        public static FrmMain Start()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var main = new FrmMain();
            // The main window downloads master data on a thread of its own and reports to its status bar;
            // its startup tasks' questions (an operation site to set) are answered No.
            using (AnswerMessageBoxes(DialogResult.No))
            {
                main.Show();
                if (!TruckViewTests.Until(() => Status(main) == "基础资料下载完成"))
                {
                    throw new TimeoutException(Status(main));
                }
            }
            return main;
        }

        /// <summary>The main window's status bar (startup tasks, master data download).</summary>
        public static string Status(FrmMain main)
        {
            return Field<ToolStripStatusLabel>(main, "lblStatus").Text;
        }

        /// <summary>The views open in the main window's pages.</summary>
        public static IEnumerable<FrmBase> Views(FrmMain main)
        {
            return Field<TabControl>(main, "tabViews").TabPages.Cast<TabPage>().Select(p => (FrmBase)p.Tag);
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

        public static T Open<T>(FrmMain main, string route) where T : FrmBase
        {
            main.OpenView(route);
            var view = Views(main).OfType<T>().Single();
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
    }
}
