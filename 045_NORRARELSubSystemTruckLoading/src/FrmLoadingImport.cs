/*
 * 一键上车: lists the parcels the server holds at this station for the truck's next stop, page by
 * page, loads them all onto the truck tag in one batch upload, keeps the result in the local store
 * and shows the wanted parcels among them (FrmWantedList exports those to .xls).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// The constructor takes the container and next-stop arguments for the whole session. Opening
    /// the form runs Query, the load button runs LoadAll, and the wanted button opens FrmWantedList
    /// on the current WantedList.
    /// </summary>
    public class FrmLoadingImport : FrmBase
    {
        private readonly LoadingImportArgus argus;
        private readonly UpCarBiz upCarBiz = new UpCarBiz();
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        private readonly Label lblInfo = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly Button btnLoad = new Button { Text = "确认上车", Dock = DockStyle.Right, Width = 100 };
        private readonly Button btnWanted = new Button { Text = "通缉件", Dock = DockStyle.Right, Width = 100 };

        /// <summary>
        /// LoadList holds the parcels exactly as the server returned them; the upload works on
        /// copies made from them.
        /// </summary>
        private List<UpCarInfo> LoadList { get; set; } = new List<UpCarInfo>();

        private List<UpCarInfo> WantedList { get; set; } = new List<UpCarInfo>();

        /// <summary>
        /// This is set only by a successful LoadAll and holds the server's success and error lists
        /// for the batch.
        /// </summary>
        private LoadingBatchResult Result { get; set; }

        public FrmLoadingImport(LoadingImportArgus argus)
        {
            this.argus = argus;
            Text = $"一键上车 {argus.ContainerNo} → {argus.NextOrgCode} {argus.NextOrgName}";
            Size = new System.Drawing.Size(760, 480);
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bottom.Controls.Add(lblInfo);
            bottom.Controls.Add(btnWanted);
            bottom.Controls.Add(btnLoad);
            Controls.Add(grid);
            Controls.Add(bottom);
            btnLoad.Click += (s, e) => LoadAll();
            btnWanted.Click += (s, e) =>
            {
                // The dialog gets whatever WantedList holds when the button is clicked, so it
                // stays empty if Query has not finished or failed.
                using (var frm = new FrmWantedList(WantedList))
                {
                    frm.ShowDialog(this);
                }
            };
            // Query runs on Load, so the grid is filled before the user can press either button.
            Load += (s, e) => Query();
        }

        /// <summary>
        /// 查询待上车快件（逐页直到最后一页）
        /// </summary>
        private void Query()
        {
            try
            {
                // Both lists are cleared first, so running the query again replaces the results
                // rather than appending to them.
                LoadList.Clear();
                WantedList.Clear();
                // Pages start at 0 and go on until a page reports IsLastPage, so a reply marking
                // page 2 as last costs three calls. A null page also stops the loop.
                // FindLoadingDatas throws on a failed page, which jumps to the catch with the
                // lists only partly filled and the grid not updated.
                for (int page = 0; ; page++)
                {
                    LoadingDatasResponse data = UpCarService.FindLoadingDatas(argus, page);
                    // A page without a load or wanted list adds nothing instead of failing.
                    LoadList.AddRange(data?.LoadList ?? new List<UpCarInfo>());
                    WantedList.AddRange(data?.WantedList ?? new List<UpCarInfo>());
                    if (data == null || data.IsLastPage)
                    {
                        break;
                    }
                }
                Show(LoadList);
                lblInfo.Text = $"待上车 {LoadList.Count} 件，通缉件 {WantedList.Count} 件";
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 全部上车：批量上传，结果写回各条并存入本地
        /// </summary>
        private void LoadAll()
        {
            // This stops an empty batch from reaching the server.
            if (LoadList.Count == 0)
            {
                CommonUI.ShowMessageBox("当前无数据可上车");
                return;
            }
            try
            {
                // Each parcel becomes a new loading record with its own Guid Id, and those Ids are
                // what the server's ErrorList and ErrorDetails refer to.
                var list = LoadList.Select(ToUpCarInfo).ToList();
                Result = UpCarService.AddLoadingInfos(list);
                foreach (var info in list)
                {
                    // A record counts as failed only when its Id is in ErrorList, and every other
                    // record is marked as a success.
                    bool failed = Result.ErrorList.Contains(info.Id);
                    info.UploadStatus = (int)(failed ? UploadType.FAIL : UploadType.SUCCESS);
                    info.UploadResult = failed && Result.ErrorDetails.ContainsKey(info.Id) ? Result.ErrorDetails[info.Id] : "上传成功";
                    info.UploadTime = CoreTime.GetSystemTime;
                }
                // Every record is stored locally with the status just set, and this happens only
                // after the server answered the batch.
                upCarBiz.AddLoadingInfos(list);
                Show(list);
                lblInfo.Text = $"上车成功 {Result.SuccessList.Count} 件，失败 {Result.ErrorList.Count} 件";
                // The button is disabled only after a full run, so the batch cannot be sent twice.
                // If the upload throws, nothing is stored locally and the button stays enabled for
                // a retry.
                btnLoad.Enabled = false;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The waybill, destination and express type come from the server's parcel. The route
        /// fields come from the form's arguments, and the operator and station come from the
        /// signed-in user. OpCode is the loading code 131 as text.
        /// </summary>
        private UpCarInfo ToUpCarInfo(UpCarInfo parcel)
        {
            return new UpCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = parcel.WaybillNo,
                DesOrgCode = parcel.DesOrgCode,
                ExpType = parcel.ExpType,
                ContainerNo = argus.ContainerNo,
                NextOrgCode = argus.NextOrgCode,
                NextOrgName = argus.NextOrgName,
                LineNo = argus.LineNo,
                LineName = argus.LineName,
                FrequencyNo = argus.FrequencyNo,
                FrequencyName = argus.FrequencyName,
                OpCode = OperTypes.出港上车扫描.OperationCode.ToString(),
                AuxOpCode = "NEW",
                OrgCode = AuthManager.AuthUserInfo.StationId,
                SourceOrgCode = AuthManager.AuthUserInfo.StationId,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                CreateTime = CoreTime.GetSystemTime,
                UploadStatus = (int)UploadType.UNUPLOAD,
                IsActive = 0,
                DeleteTag = 0,
                DeviceType = "1"
            };
        }

        private void Show(List<UpCarInfo> list)
        {
            // The grid shows an anonymous projection with Chinese column headers. UploadResult is
            // blank for parcels that have not been uploaded.
            grid.DataSource = list.Select(p => new { 运单号码 = p.WaybillNo, 目的网点 = p.DesOrgCode, 车签号 = p.ContainerNo, 上传结果 = p.UploadResult }).ToList();
            grid.AutoResizeColumns();
        }
    }
}
