/*
 * What the truck and container scan views share: a scan box (txtScan), a red message line
 * (lblShowErrorMsg), a Delete button (or F2) and the grid of this session's scans, newest first,
 * bound to the view's static list (ScanList) that its upload worker reads. The workers a view starts
 * with StartWorker run while it is shown; DoRefresh redraws the grid after an upload, DoClear trims
 * the list to the number of rows the clear worker hands on. A view stores and Adds a scan, and
 * deletes a row with its own Delete.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Common
{
    public abstract class FrmScanListBase<TInfo> : FrmBase where TInfo : UploadBaseInfo
    {
        protected readonly object syncObj = new object();
        protected readonly TextBox txtScan = new TextBox { Dock = DockStyle.Top };
        protected readonly Label lblShowErrorMsg = new Label { Dock = DockStyle.Top, Height = 28, ForeColor = Color.Red };
        protected readonly Button btnDelete = new Button { Dock = DockStyle.Top, Text = "删除(F2)" };
        protected readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        protected readonly BindingSource bindingSource = new BindingSource();
        private Action stopWorkers;

        /// <summary>
        /// 本次扫描的记录（视图的静态列表），最新的在前；上传线程从中取待上传的
        /// </summary>
        protected abstract IList<TInfo> ScanList { get; set; }

        /// <param name="title">视图标题</param>
        /// <param name="lines">扫描框与提示行之间的显示行</param>
        protected FrmScanListBase(string title, params Control[] lines)
        {
            Text = title;
            ScanList = new List<TInfo>();
            bindingSource.DataSource = ScanList;
            grid.DataSource = bindingSource;
            Controls.Add(grid);
            Controls.Add(btnDelete);
            Controls.Add(lblShowErrorMsg);
            Controls.AddRange(lines);
            Controls.Add(txtScan);
            txtScan.KeyDown += txtScan_KeyDown;
            btnDelete.Click += (s, e) => HotKeyF2();
            Shown += (s, e) => StartWorkers();
            FormClosed += (s, e) =>
            {
                stopWorkers?.Invoke();
                ScanList = new List<TInfo>();
            };
        }

        protected abstract void txtScan_KeyDown(object sender, KeyEventArgs e);

        /// <summary>
        /// 启动视图的上传（及清理）线程
        /// </summary>
        protected abstract void StartWorkers();

        /// <summary>
        /// 启动一个后台线程，视图关闭时停止
        /// </summary>
        protected void StartWorker<T>(int interval, Action<object> refresh) where T : ProccessThread, new()
        {
            var threads = ThreadHelper.CreateInstance();
            threads.Init<T>(interval);
            threads.Event<T>(refresh);
            threads.Start<T>();
            stopWorkers += () => threads.Stop<T>();
        }

        /// <summary>
        /// 在服务器和本地删除记录，失败时 msg 为原因
        /// </summary>
        protected abstract bool Delete(TInfo info, ref string msg);

        /// <summary>
        /// 已保存的记录放到列表最前
        /// </summary>
        protected void Add(TInfo info)
        {
            lock (syncObj)
            {
                ScanList.Insert(0, info);
            }
            bindingSource.ResetBindings(false);
            Sounder.Success();
            txtScan.Text = string.Empty;
        }

        /// <summary>
        /// 删除选中的记录
        /// </summary>
        protected override void HotKeyF2()
        {
            var info = grid.CurrentRow?.DataBoundItem as TInfo;
            if (info == null)
            {
                lblShowErrorMsg.Text = "请选择需要删除的数据";
                return;
            }
            string msg = string.Empty;
            if (!Delete(info, ref msg))
            {
                Sounder.Failed();
                lblShowErrorMsg.Text = info.WaybillNo + msg;
                return;
            }
            lock (syncObj)
            {
                ScanList.Remove(info);
            }
            bindingSource.ResetBindings(false);
            lblShowErrorMsg.Text = info.WaybillNo + " 删除成功";
        }

        protected void DoRefresh(object item)
        {
            if (IsHandleCreated)
            {
                BeginInvoke((Action)(() => bindingSource.ResetBindings(false)));
            }
        }

        protected void DoClear(object item)
        {
            if (IsHandleCreated)
            {
                BeginInvoke((Action)(() =>
                {
                    lock (syncObj)
                    {
                        while (ScanList.Count > (int)item)
                        {
                            ScanList.RemoveAt(ScanList.Count - 1);
                        }
                    }
                    bindingSource.ResetBindings(false);
                }));
            }
        }
    }
}
