/*
 * Hosts the client's views: the tree lists each part's View-marked form, and clicking a node opens
 * that form embedded in a tab, reusing the tab when it is already open. Startup tasks run
 * synchronously in OnLoad; once the form is shown it opens the home route and starts the base-data
 * download on a background thread, whose completion adds a tree branch of base-data forms. Status
 * messages from tasks and from the download reach the status bar through ShowMessage, which moves
 * onto the UI thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Utility;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.WinForm.Startup
{
    /// <summary>
    /// 主窗体：左侧列出各视图（标题，无标题时为路由），视图在右侧页签中打开；载入时执行启动任务，显示后打开首页并下载基础资料
    /// </summary>
    public class FrmMain : FrmMainBase
    {
        public const string HomeRoute = "/Home/IndexPage";

        private readonly IList<Assembly> parts = Parts.Load();
        private readonly TreeView tvViews = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
        private readonly TabControl tabViews = new TabControl { Dock = DockStyle.Fill };
        private readonly ToolStripStatusLabel lblStatus = new ToolStripStatusLabel { Spring = true, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        public FrmMain()
        {
            // Requires a finished login, since AuthUserInfo supplies the caption.
            Text = "网点操作平台 - " + AuthManager.AuthUserInfo.StationName + " " + AuthManager.AuthUserInfo.UserName;
            Size = new System.Drawing.Size(1200, 800);
            WindowState = FormWindowState.Maximized;
            var status = new StatusStrip();
            status.Items.Add(lblStatus);
            // The Fill control is added first: WinForms docks from the back of the z-order, so the
            // status strip and the tree take their edges before the tabs fill the rest.
            Controls.Add(tabViews);
            Controls.Add(tvViews);
            Controls.Add(status);
            foreach (var view in Parts.Views(parts))
            {
                tvViews.Nodes.Add(new TreeNode(view.Key.Title ?? view.Key.Route) { Tag = view });
            }
            tvViews.NodeMouseClick += (sender, e) => Open(e.Node);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Parts.RunTasks(Parts.Tasks(parts, this), ShowMessage);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OpenView(HomeRoute);
            StartMasterData();
        }

        /// <summary>
        /// 基础资料：009 的 SqliteBasicDataManager 在后台下载，其消息显示在状态栏；下载完成后列出各类基础资料，点击打开 FrmBaseData。
        /// CheckTimeThread 由全局事务线程管理定时校准 CoreTime。
        /// </summary>
        private void StartMasterData()
        {
            var manager = new SqliteBasicDataManager();
            manager.DownloadChanged += ShowMessage;
            // Raised on the download thread, so the tree is changed through BeginInvoke; the
            // branch is added after a failed download too.
            manager.DownloadCompleted += (success, ex) => BeginInvoke(new Action(() =>
            {
                ShowMessage(success ? "基础资料下载完成" : ex.Message);
                var node = tvViews.Nodes.Add("基础资料");
                foreach (EnumDescription type in EnumDescription.GetFieldTexts(typeof(BasicDataType)))
                {
                    // The foreach variable is fresh on each iteration, so each node's delegate
                    // opens its own type; the Func tag tells CreateView to call it instead of
                    // using Activator.
                    node.Nodes.Add(new TreeNode(type.EnumDisplayText) { Tag = new Func<FrmBase>(() => new FrmBaseData(type.FieldName)) });
                }
            }));
            new Thread(manager.DownloadAllByOneVersionRequestNoInThread) { IsBackground = true }.Start();
            new CheckTimeThread();
            GlobalCache.Instance.TransMgt.Start();
        }

        public void OpenView(string route)
        {
            // Only top-level nodes with a view tag match, so base-data children cannot be reached
            // by route; the first match wins.
            TreeNode node = tvViews.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag is KeyValuePair<ViewAttribute, Type> view && view.Key.Route == route);
            if (node != null)
            {
                Open(node);
            }
        }

        private void Open(TreeNode node)
        {
            // The base-data group node has no tag and opens nothing.
            if (node.Tag == null)
            {
                return;
            }
            // Tabs are keyed by the node's FullPath, so clicking a view that is already open
            // reselects its tab instead of creating a second form.
            TabPage page = tabViews.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Name == node.FullPath);
            if (page == null)
            {
                FrmBase view;
                try
                {
                    view = CreateView(node.Tag);
                }
                catch (Exception ex)
                {
                    // Activator.CreateInstance wraps a constructor's exception in
                    // TargetInvocationException, so the inner one is shown.
                    CommonUI.HandleUIException(ex.InnerException ?? ex);
                    return;
                }
                view.FrmMain = this;
                // A form can be placed in another control's Controls only when it is not
                // top-level.
                view.TopLevel = false;
                view.FormBorderStyle = FormBorderStyle.None;
                view.Dock = DockStyle.Fill;
                page = new TabPage(node.Text) { Name = node.FullPath, Tag = view };
                page.Controls.Add(view);
                tabViews.TabPages.Add(page);
                // Shown only once its page is the visible one: a form first shown on a hidden
                // page is created later without its Shown event (Mono), and views start in Shown.
                tabViews.SelectedTab = page;
                view.Show();
            }
            tabViews.SelectedTab = page;
        }

        private static FrmBase CreateView(object tag)
        {
            return tag is Func<FrmBase> create ? create() : (FrmBase)Activator.CreateInstance(((KeyValuePair<ViewAttribute, Type>)tag).Value);
        }

        public void ShowMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(ShowMessage), message);
                return;
            }
            lblStatus.Text = message;
        }
    }
}
