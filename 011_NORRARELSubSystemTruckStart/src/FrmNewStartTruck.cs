/*
 * 发车扫描: the start of the departure part. A truck tag scanned into txtScan is checked with the
 * server (StartCarBiz.CheckTruck), stored locally and put at the top of ScanedList, which the
 * UploadStartCarThread worker uploads in the background; ClearStartTruck trims the list. Delete
 * (F2 or the button) deletes the selected tag on the server and marks it deleted locally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Consts;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckStart
{
    [View("/TruckStart/FrmNewStartTruck", Title = "发车扫描")]
    public class FrmNewStartTruck : FrmBase
    {
        private static readonly object syncObj = new object();

        /// <summary>
        /// 本次扫描的发车记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<StartCarInfo> ScanedList { get; private set; }

        private readonly StartCarBiz startCarBiz = new StartCarBiz();
        private readonly TextBox txtScan = new TextBox { Dock = DockStyle.Top };
        private readonly Label lblShowErrorMsg = new Label { Dock = DockStyle.Top, Height = 28, ForeColor = Color.Red };
        private readonly Button btnDelete = new Button { Dock = DockStyle.Top, Text = "删除(F2)" };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly BindingSource bindingSource = new BindingSource();

        public FrmNewStartTruck()
        {
            Text = "发车扫描";
            ScanedList = new List<StartCarInfo>();
            bindingSource.DataSource = ScanedList;
            grid.DataSource = bindingSource;
            Controls.Add(grid);
            Controls.Add(btnDelete);
            Controls.Add(lblShowErrorMsg);
            Controls.Add(txtScan);
            txtScan.KeyDown += txtScan_KeyDown;
            btnDelete.Click += (s, e) => HotKeyF2();
            Shown += (s, e) =>
            {
                ThreadHelper.CreateInstance().Init<UploadStartCarThread>(1);
                ThreadHelper.CreateInstance().Event<UploadStartCarThread>(DoRefresh);
                ThreadHelper.CreateInstance().Start<UploadStartCarThread>();
                ThreadHelper.CreateInstance().Init<ClearStartTruck>(600);
                ThreadHelper.CreateInstance().Event<ClearStartTruck>(DoClear);
                ThreadHelper.CreateInstance().Start<ClearStartTruck>();
            };
            FormClosed += (s, e) =>
            {
                ThreadHelper.CreateInstance().Stop<UploadStartCarThread>();
                ThreadHelper.CreateInstance().Stop<ClearStartTruck>();
                ScanedList = new List<StartCarInfo>();
            };
        }

        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string tag = txtScan.Text.ToUpper().Trim();
            lblShowErrorMsg.Text = string.Empty;
            if (BarcodeHelper.GetBarCodeType(tag) != BarCodeType.CarSign)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "请扫描车签号";
                txtScan.SelectAll();
                return;
            }
            if (startCarBiz.ExistContainerNo(tag))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = tag + "已发车扫描";
                txtScan.SelectAll();
                return;
            }
            IDictionary<string, string> truck = startCarBiz.CheckTruck(tag, out string msg, true);
            if (!string.IsNullOrEmpty(msg))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = msg;
                txtScan.SelectAll();
                return;
            }
            truck.TryGetValue("nextOrgCode", out string nextOrgCode);
            var info = new StartCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = tag,
                ContainerNo = tag,
                NextOrgCode = nextOrgCode,
                OpCode = "140",
                AuxOpCode = "NEW",
                UploadStatus = (int)UploadStatus.NotUpload,
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                OrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                ExpressContentCode = ExpressContentConst.PKG,
                ExpType = "40",
                DeleteTag = 0
            };
            startCarBiz.Stroe(info);
            lock (syncObj)
            {
                ScanedList.Insert(0, info);
            }
            bindingSource.ResetBindings(false);
            Sounder.Success();
            txtScan.Text = string.Empty;
        }

        /// <summary>
        /// 删除选中的发车记录
        /// </summary>
        protected override void HotKeyF2()
        {
            var info = grid.CurrentRow?.DataBoundItem as StartCarInfo;
            if (info == null)
            {
                lblShowErrorMsg.Text = "请选择需要删除的数据";
                return;
            }
            string msg = string.Empty;
            if (!startCarBiz.DeleteStartCarInfo(info, true, ref msg))
            {
                Sounder.Failed();
                lblShowErrorMsg.Text = info.WaybillNo + msg;
                return;
            }
            lock (syncObj)
            {
                ScanedList.Remove(info);
            }
            bindingSource.ResetBindings(false);
            lblShowErrorMsg.Text = info.WaybillNo + " 删除成功";
        }

        private void DoRefresh(object item)
        {
            if (IsHandleCreated)
            {
                BeginInvoke((Action)(() => bindingSource.ResetBindings(false)));
            }
        }

        private void DoClear(object item)
        {
            if (IsHandleCreated)
            {
                BeginInvoke((Action)(() =>
                {
                    lock (syncObj)
                    {
                        while (ScanedList.Count > (int)item)
                        {
                            ScanedList.RemoveAt(ScanedList.Count - 1);
                        }
                    }
                    bindingSource.ResetBindings(false);
                }));
            }
        }
    }
}
