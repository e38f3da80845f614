/*
 * Imports a batch of waybill numbers with weights into one car tag: waybills already stored
 * locally are skipped, each remaining one becomes a loading record built from the shared import
 * arguments and the logged-in user, the batch is uploaded, then saved locally, and the grid shows
 * each record's upload result. The arguments object is shared and changed here: once a batch is
 * saved, BuildMainRecord is cleared so later imports with the same arguments add only 131 records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 揽发合一导入参数：车签、线路、频次、下一站，及锁定的目的网点与业务员
    /// </summary>
    public class FrmTakingAndUpTruckImportArgs
    {
        public string CarTagNo { get; set; }
        public bool IsExtrack { get; set; }
        public string LineFreqNo { get; set; }
        public string LineNo { get; set; }
        public string LineName { get; set; }
        public string NextOrgCode { get; set; }
        public string NextOrgName { get; set; }
        /// <summary>
        /// 尚未建车签主记录时，第一单以 130 建主记录，其余 131
        /// </summary>
        public bool BuildMainRecord { get; set; }
        public string DesOrgCode { get; set; }
        public string DesOrgName { get; set; }
        /// <summary>
        /// When EmpCode or EmpName is null, the record falls back to the logged-in user; an empty
        /// string is kept as given.
        /// </summary>
        public string EmpCode { get; set; }
        public string EmpName { get; set; }
    }

    /// <summary>
    /// 揽发合一批量导入：读取文本文件中的运单号（每行一单，可在逗号或制表符后带重量），
    /// 以导入参数装车并上传，连同上传结果存入本地库
    /// </summary>
    public class FrmTakingAndUpTruckImport : FrmWaybillFileImport
    {
        /// <summary>
        /// Held by reference, so clearing BuildMainRecord in Import is visible to whoever passed
        /// these arguments in.
        /// </summary>
        private readonly FrmTakingAndUpTruckImportArgs args;
        private readonly TakingAndUpTruckBiz takingAndUpTruckBiz = new TakingAndUpTruckBiz();

        public FrmTakingAndUpTruckImport(FrmTakingAndUpTruckImportArgs args) : base("揽发合一导入 " + args.CarTagNo)
        {
            this.args = args;
        }

        protected override void Import(Dictionary<string, double> weights)
        {
            var list = new List<OpRecordTakingAndUpTruckInfo>();
            // Dictionary keys are unique, so a waybill appears at most once per batch; ones
            // already in the local store are dropped.
            foreach (var item in weights.Where(m => !takingAndUpTruckBiz.ExistWaybillNo(m.Key)))
                list.Add(NewInfo(item.Key, item.Value, args.BuildMainRecord && list.Count == 0 ? "130" : "131"));
            if (list.Count == 0)
            {
                lblMsg.Text = "没有需要导入的运单";
                return;
            }
            // Upload runs before the local save, so the records are saved with whatever upload
            // status and result they hold after this call.
            TakingAndUpTruckService.UploadTakingAndUpTruckService(list);
            if (!takingAndUpTruckBiz.AddTakingAndUpCarTruckList(list))
            {
                lblMsg.Text = "保存导入数据失败";
                return;
            }
            // Cleared only after a successful save; if saving fails the flag stays set, so a retry
            // builds the main record again with 130.
            args.BuildMainRecord = false;
            grdResult.DataSource = list.Select(m => new { 运单号 = m.WaybillNo, 重量 = m.WeighWeight, 上传结果 = m.UploadResult }).ToList();
            lblMsg.Text = $"导入{list.Count}单，上传成功{list.Count(m => m.UploadStatus == (int)TakingUploadStatus.UploadSuccess)}单";
        }

        /// <summary>
        /// Both weigh weight and input weight take the file weight, and each record starts as
        /// Waiting with an unuploaded result text.
        /// </summary>
        private OpRecordTakingAndUpTruckInfo NewInfo(string waybillNo, double weight, string opCode)
        {
            return new OpRecordTakingAndUpTruckInfo
            {
                Id = BaseCommon.GetGuid<OpRecordTakingAndUpTruckInfo>(),
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                AuxOpCode = "NEW",
                OpCode = opCode,
                WaybillNo = waybillNo,
                WeighWeight = weight,
                InputWeight = weight,
                CreateTime = CoreTime.GetSystemTime,
                EmpCode = args.EmpCode ?? AuthManager.AuthUserInfo.UserCode,
                EmpName = args.EmpName ?? AuthManager.AuthUserInfo.UserName,
                DesOrgCode = args.DesOrgCode,
                DesOrgName = args.DesOrgName,
                ContainerNo = args.CarTagNo,
                NextOrgCode = args.NextOrgCode,
                NextOrgName = args.NextOrgName,
                LineNo = args.LineNo,
                LineName = args.LineName,
                FrequencyNo = args.LineFreqNo,
                ExtraVehicleFlag = args.IsExtrack ? "1" : "0",
                UploadStatus = (int)TakingUploadStatus.Waiting,
                UploadResult = "未上传"
            };
        }
    }
}
