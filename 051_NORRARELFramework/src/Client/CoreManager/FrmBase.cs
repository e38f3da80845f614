using System;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 视图基类：由主窗体打开；设置了 PageUrl 的视图显示该网页
    /// </summary>
    public class FrmBase : Form
    {
        private Form _progress;

        /// <summary>
        /// 承载此视图的主窗体
        /// </summary>
        public FrmMainBase FrmMain { get; set; }

        /// <summary>
        /// 视图显示的网页地址
        /// </summary>
        public string PageUrl { get; set; }

        /// <summary>
        /// 关闭前询问：返回 false 时视图不关闭
        /// </summary>
        public virtual bool NotifyClose()
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!string.IsNullOrWhiteSpace(PageUrl))
            {
                try
                {
                    var browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                    Controls.Add(browser);
                    browser.BringToFront();
                    browser.Navigate(PageUrl.Trim());
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                }
            }
        }

        /// <summary>
        /// 快捷键 F2
        /// </summary>
        protected virtual void HotKeyF2()
        {
        }

        /// <summary>
        /// 快捷键 F3
        /// </summary>
        protected virtual void HotKeyF3()
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F2:
                    HotKeyF2();
                    return true;
                case Keys.F3:
                    HotKeyF3();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!NotifyClose())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 显示进度提示（不阻塞调用方）
        /// </summary>
        public void ShowProgress(string message, Form owner)
        {
            HideProgress();
            _progress = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent,
                Size = new Size(360, 100),
                Text = "请稍候"
            };
            _progress.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            _progress.Show(owner);
            if (owner != null)
            {
                _progress.Location = new Point(owner.Left + (owner.Width - _progress.Width) / 2, owner.Top + (owner.Height - _progress.Height) / 2);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// 关闭进度提示
        /// </summary>
        public void HideProgress()
        {
            _progress?.Close();
            _progress = null;
        }
    }

    /// <summary>
    /// 主窗体基类：启动任务收到的主窗体
    /// </summary>
    public class FrmMainBase : Form
    {
    }

    /// <summary>
    /// 视图的路由与标题
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ViewAttribute : Attribute
    {
        public ViewAttribute(string route, bool isWebPage = false)
        {
            Route = route;
            IsWebPage = isWebPage;
        }

        public string Route { get; }

        /// <summary>
        /// 视图为网页（PageUrl）
        /// </summary>
        public bool IsWebPage { get; }

        public string Title { get; set; }
    }

    /// <summary>
    /// 启动任务
    /// </summary>
    public abstract class InitTaskBase
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        public FrmMainBase FrmMainBase { get; set; }

        /// <summary>
        /// 任务进度消息
        /// </summary>
        public event Action<string> Message;

        public abstract void Do();

        protected void OnMessage(string message)
        {
            Message?.Invoke(message);
        }
    }

    /// <summary>
    /// 启动任务的执行顺序与说明
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TaskSortAttribute : Attribute
    {
        public TaskSortAttribute(int sort, Type taskType)
        {
            Sort = sort;
            TaskType = taskType;
        }

        public int Sort { get; }

        public Type TaskType { get; }

        public string TaskDesc { get; set; }
    }
}
