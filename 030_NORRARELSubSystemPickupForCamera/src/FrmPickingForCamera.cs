/*
 * Pickup scanning on the camera line: a scanned waybill is checked (locally, then online through
 * PickingForCameraBiz.CheckPicking), stored and put at the top of ScanPickUpList, which the upload
 * thread reads and sends; the delete button withdraws the selected (or scanned) pickup from the server
 * and the local store. The clear thread keeps the list short.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using DevExpress.XtraGrid.Columns;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.PickupForCamera
{
    /// <summary>
    /// 自动化取件扫描
    /// </summary>
    [View("/Picking/FrmPickingForCamera", Title = "自动化取件扫描")]
    public class FrmPickingForCamera : FrmBase
    {
        /// <summary>
        /// 本次扫描的取件记录（最新在前），上传线程从中取待上传的记录
        /// </summary>
        public static List<PickingInfo> ScanPickUpList { get; private set; }

        /// <summary>
        /// Serves both the local checks (ExistWaybillNo, Store, PickingInfoList) and the server
        /// calls (CheckPicking, DeletePickUpInfo) that the scan and delete handlers make.
        /// </summary>
        private readonly PickingForCameraBiz biz = new PickingForCameraBiz();
        private DevExpress.XtraEditors.TextEdit txtScan;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;
        private DevExpress.XtraGrid.GridControl grdControl;
        private DevExpress.XtraGrid.Views.Grid.GridView grdDataList;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;

        public FrmPickingForCamera()
        {
            InitializeComponent();
            // Every new form replaces the static list with an empty one. The Load handler binds
            // the grid to whichever list is set at that moment, so this assignment must happen
            // before Load.
            ScanPickUpList = new List<PickingInfo>();
        }

        private void FrmPickingForCamera_Load(object sender, EventArgs e)
        {
            // Binds the UploadStatus enum to the lookup editor of the upload status column, so the
            // grid shows the enum's names instead of the stored int.
            EnumBindHelper.InitRepositoryItemLookUpEdit(lueUploadStatus, typeof(UploadStatus));
            grdDataList.Readonly();
            // The grid is bound to the same list object that Scan, the delete handler and DoClear
            // change in place, so each change needs RefreshDataSource to appear.
            grdControl.DataSource = ScanPickUpList;
            // Each worker is set up in the order Init, Event, Start, so its callback is registered
            // before the worker runs.
            ThreadHelper.CreateInstance().Init<UploadPickingForCamera>(1);
            ThreadHelper.CreateInstance().Event<UploadPickingForCamera>(DoRefresh);
            ThreadHelper.CreateInstance().Start<UploadPickingForCamera>();
            ThreadHelper.CreateInstance().Init<ClearPickupForCamera>(600);
            ThreadHelper.CreateInstance().Event<ClearPickupForCamera>(DoClear);
            ThreadHelper.CreateInstance().Start<ClearPickupForCamera>();
        }

        private void FrmPickingForCamera_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the two workers that Load started. Their callbacks also check IsHandleCreated
            // before touching the form.
            ThreadHelper.CreateInstance().Stop<UploadPickingForCamera>();
            ThreadHelper.CreateInstance().Stop<ClearPickupForCamera>();
        }

        private void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with non-blank text starts a scan; every other key passes through
            // untouched.
            if (e.KeyCode != Keys.Return || string.IsNullOrWhiteSpace(txtScan.Text))
            {
                return;
            }
            try
            {
                // Trims and upper-cases the text, e.g. " abc123 " becomes "ABC123", so the local
                // lookups and the server all see one form of the number.
                Scan(txtScan.Text.Trim().ToUpper());
            }
            catch (Exception ex)
            {
                // An exception from any step of Scan plays the failure sound and goes to the
                // shared handler. ShowError is not called, so the text is not selected.
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Runs four checks in order: waybill format and station, local duplicate, online
        /// CheckPicking, then the local store. Each failure shows an error and returns before the
        /// list changes, so only a record that passes all four is added.
        /// </summary>
        private void Scan(string waybillNo)
        {
            string msg = string.Empty;
            if (!new WaybillCheck().IsNorrarelWaybillNo(waybillNo, true, false, AuthManager.AuthUserInfo.StationId, ref msg))
            {
                ShowError(waybillNo + "\n" + msg);
                return;
            }
            if (biz.ExistWaybillNo(waybillNo))
            {
                ShowError(waybillNo + "\n该单号已取件扫描");
                return;
            }
            BodyResponse<object> response = biz.CheckPicking(waybillNo, true);
            // A null response counts as a failure through ?., and so does any code other than
            // SERVER_SUCCESS. A blank server message is replaced by the fixed text.
            if (response?.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                ShowError(string.IsNullOrWhiteSpace(response?.message) ? "取件校验接口异常" : response.message);
                return;
            }
            var info = new PickingInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = waybillNo,
                OpCode = "311",
                AuxOpCode = "NEW",
                OrgCode = AuthManager.AuthUserInfo.StationId,
                CreateOrgCode = AuthManager.AuthUserInfo.StationCode,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                EmpCode = AuthManager.AuthUserInfo.UserCode,
                EmpName = AuthManager.AuthUserInfo.UserName,
                CreateTime = CoreTime.GetSystemTime,
                DeviceType = "PC-N",
                UploadStatus = (int)UploadStatus.Normal
            };
            // The list and grid change only after the local store succeeds, so the grid never
            // shows a record that was not saved.
            if (!biz.Store(info))
            {
                ShowError(waybillNo + "\n保存数据失败");
                return;
            }
            // Inserting at index 0 keeps the newest record first. DoClear then trims from the
            // tail, which removes the oldest records.
            ScanPickUpList.Insert(0, info);
            grdControl.RefreshDataSource();
            txtScan.Text = string.Empty;
            lblShowErrorMsg.Text = string.Empty;
            Sounder.Success();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With an empty text box, the focused grid row is deleted. Otherwise the first stored
            // record for the typed number is looked up, and that record need not be in the current
            // list.
            string waybillNo = txtScan.Text.Trim().ToUpper();
            PickingInfo info = string.IsNullOrEmpty(waybillNo)
                ? grdDataList.GetRow(grdDataList.FocusedRowHandle) as PickingInfo
                : biz.PickingInfoList(waybillNo).FirstOrDefault();
            if (info == null)
            {
                ShowError("请选择需要删除的数据!");
                return;
            }
            string msg = string.Empty;
            // The delete call goes first, and the list changes only when it returns true. On
            // failure, msg is shown with the waybill number.
            if (!biz.DeletePickUpInfo(info, true, ref msg))
            {
                ShowError(info.WaybillNo + "\n" + msg);
                return;
            }
            // Removes every entry with this waybill number, not only the object that was found,
            // because a record looked up by number may be a different instance.
            ScanPickUpList.RemoveAll(p => p.WaybillNo == info.WaybillNo);
            grdControl.RefreshDataSource();
            txtScan.Text = string.Empty;
            // After a delete, the label shows the record's UploadResult text instead of being
            // cleared.
            lblShowErrorMsg.Text = info.UploadResult;
        }

        private void ShowError(string message)
        {
            // Selecting the whole text lets the next scan overwrite the rejected number.
            Sounder.Warning();
            lblShowErrorMsg.Text = message;
            txtScan.SelectAll();
        }

        /// <summary>
        /// 上传线程送回的记录即列表中的对象，刷新表格即可
        /// </summary>
        private void DoRefresh(object item)
        {
            // Called from the upload worker's thread. BeginInvoke queues the refresh on the UI
            // thread without waiting for it. The call is skipped before the window handle exists,
            // because BeginInvoke throws without one.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => grdControl.RefreshDataSource()));
            }
        }

        /// <summary>
        /// 列表超过给定条数时只留最新的
        /// </summary>
        private void DoClear(object item)
        {
            // The item must be a boxed int, or the cast throws. The list is checked on the worker
            // thread, but the removal runs on the UI thread, where the length is read again. E.g.
            // count 3 with 5 entries gives RemoveRange(3, 2), which keeps the three newest.
            int count = (int)item;
            if (IsHandleCreated && ScanPickUpList.Count > count)
            {
                BeginInvoke(new Action(() =>
                {
                    ScanPickUpList.RemoveRange(count, ScanPickUpList.Count - count);
                    grdControl.RefreshDataSource();
                }));
            }
        }

        /// <summary>
        /// The grid (Fill) is added before the top panel (Top), so the panel docks first and the
        /// grid fills the area left below it. Each column's FieldName must match a PickingInfo
        /// property.
        /// </summary>
        private void InitializeComponent()
        {
            txtScan = new DevExpress.XtraEditors.TextEdit();
            btnDelete = new DevExpress.XtraEditors.SimpleButton();
            lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            grdControl = new DevExpress.XtraGrid.GridControl();
            grdDataList = new DevExpress.XtraGrid.Views.Grid.GridView();
            lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            var top = new Panel { Dock = DockStyle.Top, Height = 90 };
            txtScan.Location = new System.Drawing.Point(12, 12);
            txtScan.Size = new System.Drawing.Size(400, 28);
            txtScan.Name = "txtScan";
            txtScan.KeyDown += txtScan_KeyDown;
            btnDelete.Location = new System.Drawing.Point(420, 12);
            btnDelete.Size = new System.Drawing.Size(90, 28);
            btnDelete.Text = "删除";
            btnDelete.Click += btnDelete_Click;
            lblShowErrorMsg.Location = new System.Drawing.Point(12, 50);
            lblShowErrorMsg.ForeColor = System.Drawing.Color.Red;
            top.Controls.AddRange(new Control[] { txtScan, btnDelete, lblShowErrorMsg });
            grdDataList.Columns.AddRange(new[]
            {
                new GridColumn { Caption = "运单号", FieldName = "WaybillNo", Visible = true, VisibleIndex = 0 },
                new GridColumn { Caption = "扫描时间", FieldName = "CreateTime", Visible = true, VisibleIndex = 1 },
                new GridColumn { Caption = "上传状态", FieldName = "UploadStatus", ColumnEdit = lueUploadStatus, Visible = true, VisibleIndex = 2 },
                new GridColumn { Caption = "上传结果", FieldName = "UploadResult", Visible = true, VisibleIndex = 3 }
            });
            grdDataList.GridControl = grdControl;
            grdControl.Dock = DockStyle.Fill;
            grdControl.MainView = grdDataList;
            grdControl.RepositoryItems.Add(lueUploadStatus);
            ClientSize = new System.Drawing.Size(800, 500);
            Controls.Add(grdControl);
            Controls.Add(top);
            Name = "FrmPickingForCamera";
            Text = "自动化取件扫描";
            Load += FrmPickingForCamera_Load;
            FormClosed += FrmPickingForCamera_FormClosed;
        }
    }
}
