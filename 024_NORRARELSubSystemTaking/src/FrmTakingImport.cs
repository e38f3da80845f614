/*
 * Import takes a map of waybill number to weight and skips numbers already in the local pickup
 * store. It turns the rest into new pickup records, uploads them through the third-party pickup
 * service, saves them locally, and fills the result grid and summary message. The over-limit
 * check, the save and the summary all read UploadResult or UploadStatus, so they must follow the
 * upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using OpRecordTakingService = NORRAREL.SubSystem.TakingForThirdPart.OpRecordTakingForThirdPartService;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 揽收导入参数（揽收扫描以默认参数打开导入）
    /// </summary>
    public class TakingImportArgus
    {
    }

    /// <summary>
    /// 揽收批量导入：读取文本文件中的运单号（每行一单，可在逗号或制表符后带重量），
    /// 跳过已上传成功的单号，上传后连同上传结果存入本地库
    /// </summary>
    public class FrmTakingImport : FrmWaybillFileImport
    {
        private readonly TakingImportArgus argus;
        /// <summary>
        /// Local pickup store, used both to find the numbers already stored and to save the new
        /// batch.
        /// </summary>
        private readonly OpRecordTakingBiz takingBiz = new OpRecordTakingBiz();

        public FrmTakingImport(TakingImportArgus argus) : base("揽收导入")
        {
            this.argus = argus;
        }

        /// <summary>
        /// Keys are unique, so a waybill repeated in the file arrives once; e.g. {A: 1.2, B: 0.5}
        /// with A already stored yields a single new record for B.
        /// </summary>
        protected override void Import(Dictionary<string, double> weights)
        {
            var uploaded = takingBiz.GetListByWaybillNos(weights.Keys.ToList()).Select(m => m.WaybillNo).ToList();
            var list = weights.Where(m => !uploaded.Contains(m.Key)).Select(m => NewTakingInfo(m.Key, m.Value)).ToList();
            // When nothing is new, only the skipped count is reported, and nothing is uploaded or
            // saved.
            if (list.Count == 0)
            {
                lblMsg.Text = $"没有需要导入的运单（已上传{uploaded.Count}单）";
                return;
            }
            OpRecordTakingService.UploadTakingInfos(list);
            // Only the first record whose result exceeds the upload-times limit is kept, and its
            // result text is appended to the summary.
            var overMax = list.FirstOrDefault(m => takingBiz.CheckIsOverMaxUploadTimes(m.UploadResult));
            // On a failed save the grid keeps its previous contents.
            if (!takingBiz.AddTakingInfoList(list))
            {
                lblMsg.Text = "保存导入数据失败";
                return;
            }
            grdResult.DataSource = list.Select(m => new { 运单号 = m.WaybillNo, 重量 = m.WeighWeight, 上传结果 = m.UploadResult }).ToList();
            // E.g. three imported, two with status "2" and one skipped gives 导入3单，上传成功2单，已上传跳过1单.
            lblMsg.Text = $"导入{list.Count}单，上传成功{list.Count(m => m.UploadStatus == "2")}单，已上传跳过{uploaded.Count}单"
                + (overMax == null ? "" : "；" + overMax.UploadResult);
        }

        /// <summary>
        /// Takes creator, source station and employee from the logged-in user, uses the file weight
        /// as both weighed and input weight, and starts the record as WaitUpLoad.
        /// </summary>
        private static NewOpRecordTakingInfo NewTakingInfo(string waybillNo, double weight)
        {
            return new NewOpRecordTakingInfo
            {
                Id = BaseCommon.GetGuid<NewOpRecordTakingInfo>(),
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                SourceOrgCode = AuthManager.AuthUserInfo.StationId,
                EmpCode = AuthManager.AuthUserInfo.UserCode,
                EmpName = AuthManager.AuthUserInfo.UserName,
                AuxOpCode = "NEW",
                WaybillNo = waybillNo,
                WeighWeight = weight,
                InputWeight = weight,
                UploadStatus = ((int)UploadStatus.WaitUpLoad).ToString(),
                CreateTime = CoreTime.GetSystemTime,
                OpOrgType = BaseCommon.GetOrgCodeValue<NewOpRecordTakingInfo>(),
                BusinessTypeCode = BaseCommon.GetBusinessTypeCode<NewOpRecordTakingInfo>(),
                OpCode = ((int)OperationCode.NORRAREL_Operation_PickUp).ToString(),
                ExpType = ((int)Mdm.Contract.ExpType.E_Commerce_Express).ToString()
            };
        }
    }
}
