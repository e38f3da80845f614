/*
 * 进港下车扫描: the start of the inbound-unloading part. A bag or truck tag scanned
 * into txtScan is checked with the server and becomes the current container; each parcel scanned
 * after it is checked with the server, stored locally (the container's main record once, then the
 * parcel) and put at the top of ScanDownCarInList, which the UploadDownCarIn worker uploads in
 * the background; ClearDownCarIn trims the list. Delete (F2 or the button)
 * deletes the selected parcel on the server and locally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Consts;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarIn
{
    [View("/DownCarIn/FrmDownCarIn", Title = "进港下车扫描")]
    public class FrmDownCarIn : FrmBase
    {
        private static readonly object syncObj = new object();

        /// <summary>
        /// 本次扫描的下车记录，最新的在前；上传线程从中取待上传的
        /// </summary>
        public static List<DownCarInInfo> ScanDownCarInList { get; private set; }

        /// <summary>
        /// 服务器已有当前容器的主记录（上传线程在主记录上传成功后置位）
        /// </summary>
        public static bool isHaveService;

        private readonly DownCarInBiz downCarInBiz = new DownCarInBiz();
        private readonly TextBox txtScan = new TextBox { Dock = DockStyle.Top };
        private readonly Label lblContainer = new Label { Dock = DockStyle.Top, Height = 28 };
        private readonly Label lblShowErrorMsg = new Label { Dock = DockStyle.Top, Height = 28, ForeColor = Color.Red };
        private readonly Button btnDelete = new Button { Dock = DockStyle.Top, Text = "删除(F2)" };
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly BindingSource bindingSource = new BindingSource();
        private string containerNo;
        private bool localHaveMainRecord;

        public FrmDownCarIn()
        {
            Text = "进港下车扫描";
            ScanDownCarInList = new List<DownCarInInfo>();
            bindingSource.DataSource = ScanDownCarInList;
            grid.DataSource = bindingSource;
            Controls.Add(grid);
            Controls.Add(btnDelete);
            Controls.Add(lblShowErrorMsg);
            Controls.Add(lblContainer);
            Controls.Add(txtScan);
            txtScan.KeyDown += txtScan_KeyDown;
            btnDelete.Click += (s, e) => HotKeyF2();
            Shown += (s, e) =>
            {
                ThreadHelper.CreateInstance().Init<UploadDownCarIn>(1);
                ThreadHelper.CreateInstance().Event<UploadDownCarIn>(DoRefresh);
                ThreadHelper.CreateInstance().Start<UploadDownCarIn>();
                ThreadHelper.CreateInstance().Init<ClearDownCarIn>(600);
                ThreadHelper.CreateInstance().Event<ClearDownCarIn>(DoClear);
                ThreadHelper.CreateInstance().Start<ClearDownCarIn>();
            };
            FormClosed += (s, e) =>
            {
                ThreadHelper.CreateInstance().Stop<UploadDownCarIn>();
                ThreadHelper.CreateInstance().Stop<ClearDownCarIn>();
                ScanDownCarInList = new List<DownCarInInfo>();
            };
        }

        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string code = txtScan.Text.ToUpper().Trim();
            lblShowErrorMsg.Text = string.Empty;
            txtScan.SelectAll();
            switch (BarcodeHelper.GetBarCodeType(code))
            {
                case BarCodeType.Bag:
                case BarCodeType.CarSign:
                    var check = downCarInBiz.CheckDownCarIn(code, true);
                    if (check != null && check.code != PdaHttpStatus.SERVER_SUCCESS)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = check.message;
                        return;
                    }
                    containerNo = code;
                    localHaveMainRecord = false;
                    isHaveService = false;
                    lblContainer.Text = "容器：" + code;
                    txtScan.Text = string.Empty;
                    break;
                case BarCodeType.BillCode:
                case BarCodeType.DBillCode:
                    SaveData(code);
                    break;
                default:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "条码错误";
                    break;
            }
        }

        private void SaveData(string waybillNo)
        {
            if (string.IsNullOrEmpty(containerNo))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "请先扫描车签或包签";
                return;
            }
            if (downCarInBiz.ExistWaybillNo(waybillNo))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = waybillNo + "已下车扫描";
                return;
            }
            var check = downCarInBiz.CheckDownCarInDetail(containerNo, waybillNo, null, true);
            if (check != null && check.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = check.message;
                return;
            }
            if (!localHaveMainRecord && downCarInBiz.CountDataDownCarByNo(containerNo) <= 0 && !isHaveService)
            {
                var main = NewInfo("170");
                main.WaybillNo = string.Empty;
                downCarInBiz.AddDownCarContainer(main);
                localHaveMainRecord = true;
            }
            var info = NewInfo("171");
            info.WaybillNo = waybillNo;
            info.IsHaveService = isHaveService;
            downCarInBiz.AddDownCarContainer(info);
            lock (syncObj)
            {
                ScanDownCarInList.Insert(0, info);
            }
            bindingSource.ResetBindings(false);
            Sounder.Success();
            txtScan.Text = string.Empty;
        }

        private DownCarInInfo NewInfo(string opCode)
        {
            return new DownCarInInfo
            {
                Id = Guid.NewGuid().ToString(),
                ContainerNo = containerNo,
                OpCode = opCode,
                AuxOpCode = "NEW",
                UploadStatus = (int)UploadStatus.NotUpload,
                CreateTime = CoreTime.GetSystemTime,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                OrgCode = AuthManager.AuthUserInfo.StationId,
                SourceOrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                ExpressContentCode = ExpressContentConst.PKG
            };
        }

        /// <summary>
        /// 删除选中的下车记录
        /// </summary>
        protected override void HotKeyF2()
        {
            var info = grid.CurrentRow?.DataBoundItem as DownCarInInfo;
            if (info == null)
            {
                lblShowErrorMsg.Text = "请选择需要删除的数据";
                return;
            }
            string msg = string.Empty;
            info.AuxOpCode = "DELETE";
            if (!downCarInBiz.DeleteDownCarInDetail(info, ref msg, true))
            {
                info.AuxOpCode = "NEW";
                Sounder.Failed();
                lblShowErrorMsg.Text = info.WaybillNo + msg;
                return;
            }
            lock (syncObj)
            {
                ScanDownCarInList.Remove(info);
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
                        while (ScanDownCarInList.Count > (int)item)
                        {
                            ScanDownCarInList.RemoveAt(ScanDownCarInList.Count - 1);
                        }
                    }
                    bindingSource.ResetBindings(false);
                }));
            }
        }
    }
}
