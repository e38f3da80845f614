/*
 * 到车解封扫描: the start of the arrival-and-unsealing part. Seals scanned into txtScan are held
 * until a truck tag is scanned; the tag is stored locally with the seals (once) and put at the top
 * of ScanedList, which the UploadArriveAndSolution worker uploads in the background;
 * ClearArriveAndSolution trims the list. Delete (F2 or the button) deletes the selected tag on the
 * server and locally.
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

namespace NORRAREL.SubSystem.ArriveAndSolution
{
    [View("/ArriveAndSolution/FrmArriveAndSolution", Title = "到车解封扫描")]
    public class FrmArriveAndSolution : FrmBase
    {
        private static readonly object syncObj = new object();

        /// <summary>
        /// 本次扫描的记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static IList<StartCarInfo> ScanedList { get; private set; }

        private readonly ArriveAndSolutionBiz arriveAndSolutionBiz = new ArriveAndSolutionBiz();
        private readonly TextBox txtScan = new TextBox { Dock = DockStyle.Top };
        private readonly Label lblShowErrorMsg = new Label { Dock = DockStyle.Top, Height = 28, ForeColor = Color.Red };
        private readonly Button btnDelete = new Button { Dock = DockStyle.Top, Text = "删除(F2)" };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly BindingSource bindingSource = new BindingSource();

        /// <summary>
        /// 已扫描的后门、中门铅封，随下一个车签保存
        /// </summary>
        private string backGateSealNo, midGateSealNo;

        public FrmArriveAndSolution()
        {
            Text = "到车解封扫描";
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
                ThreadHelper.CreateInstance().Init<UploadArriveAndSolution>(1);
                ThreadHelper.CreateInstance().Event<UploadArriveAndSolution>(DoRefresh);
                ThreadHelper.CreateInstance().Start<UploadArriveAndSolution>();
                ThreadHelper.CreateInstance().Init<ClearArriveAndSolution>(600);
                ThreadHelper.CreateInstance().Event<ClearArriveAndSolution>(DoClear);
                ThreadHelper.CreateInstance().Start<ClearArriveAndSolution>();
            };
            FormClosed += (s, e) =>
            {
                ThreadHelper.CreateInstance().Stop<UploadArriveAndSolution>();
                ThreadHelper.CreateInstance().Stop<ClearArriveAndSolution>();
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
            if (BarcodeHelper.GetBarCodeType(tag) == BarCodeType.LeadSeal)
            {
                if (string.IsNullOrEmpty(backGateSealNo))
                {
                    backGateSealNo = tag;
                }
                else
                {
                    midGateSealNo = tag;
                }
                lblShowErrorMsg.Text = $"后门铅封 {backGateSealNo} 中门铅封 {midGateSealNo}";
                txtScan.Text = string.Empty;
                return;
            }
            if (BarcodeHelper.GetBarCodeType(tag) != BarCodeType.CarSign)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "请扫描车签号或铅封号";
                txtScan.SelectAll();
                return;
            }
            if (arriveAndSolutionBiz.ExistWaybillNo(tag))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = tag + "已到车解封扫描";
                txtScan.SelectAll();
                return;
            }
            var info = new StartCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = tag,
                ContainerNo = tag,
                BackGateSealNo = backGateSealNo,
                MidGateSealNo = midGateSealNo,
                OpCode = "160",
                BusinessTypeCode = "到解合一",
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
            arriveAndSolutionBiz.Store(info);
            backGateSealNo = midGateSealNo = null;
            lock (syncObj)
            {
                ScanedList.Insert(0, info);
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
            var info = grid.CurrentRow?.DataBoundItem as StartCarInfo;
            if (info == null)
            {
                lblShowErrorMsg.Text = "请选择需要删除的数据";
                return;
            }
            string msg = string.Empty;
            info.AuxOpCode = "DELETE";
            if (!arriveAndSolutionBiz.DeleteArriveAndSolutionInfo(info, true, ref msg))
            {
                info.AuxOpCode = "NEW";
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
