/*
 * The online calls of green-bag pickup-and-bagging: the bag check (001's green-bag check) and the batch
 * upload of OpRecordTakingAndBuildPackage records, on the same paths as 020's pickup-and-bagging. The check
 * returns null when the call throws; the upload writes each record's outcome onto the objects
 * passed in and returns whether those outcomes are to be saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.BuildGreenPackage;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using PackageValidateInput = NORRAREL.SubSystem.BuildGreenPackage.PackageValidateInput;
using PackageValidateResult = NORRAREL.SubSystem.BuildGreenPackage.PackageValidResult;

namespace NORRAREL.SubSystem.TakingAndBuildGreenPackage
{
    /// <summary>
    /// All members are static, and the service addresses are read once, in the static constructor.
    /// </summary>
    public class TakingAndBuildGreenPackageService
    {
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUploadBatch;

        static TakingAndBuildGreenPackageService()
        {
            // A missing service entry leaves the address null rather than throwing here.
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUploadBatch = ServiceConfigs.GetServiceElement("baseURLForUploadBatch")?.ServiceAddress;
        }

        /// <summary>
        /// 校验环保袋包签（环保袋建包的校验）
        /// </summary>
        public static BodyResponse<PackageValidateResult> CheckPackage(PackageValidateInput input) => OpBuildGreenPackageService.CheckPackage(input);

        /// <summary>
        /// 上传环保袋揽建合一记录
        /// </summary>
        public static bool UploadPackageDetail(List<OpRecordTakingAndBuildPackage> details)
        {
            // The reply stays null if the call throws, and the check below then treats it like an
            // empty reply.
            BodyResponse<TakingAndBuildBatchResult> upResult = null;
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                // All records go in one request as TakingAndPackageList. A trailing '/' on the
                // base address is trimmed, so the path joins with a single slash.
                upResult = NetHelper.SendJsonDataForUpload<BodyResponse<TakingAndBuildBatchResult>>(string.Format("{0}/op/takingAndPackage", baseURLForUploadBatch.TrimEnd('/')), new { TakingAndPackageList = details }, 10);
                Logger.Write("上传环保袋揽建合一数据：" + string.Join(",", details.Select(d => d.ContainerNo + "/" + d.WaybillNo)) + "接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + JsonConvert.SerializeObject(upResult));
            }
            catch (Exception e)
            {
                Logger.Write("上传环保袋揽建合一数据发生异常:" + e);
            }
            // With no reply, no code, or success without data, every record gets the reply's
            // message or a retry note, keeps its upload status, and false is returned.
            if (string.IsNullOrWhiteSpace(upResult?.code) || (upResult.code == PdaHttpStatus.SERVER_SUCCESS && upResult.Data == null))
            {
                details.ForEach(d => d.UploadResult = upResult?.message ?? "调用接口失败,稍后自动重试");
                return false;
            }
            foreach (var d in details)
            {
                // A record counts as uploaded only when the overall code is success and its Id is
                // in SuccessList. Otherwise its error comes from ErrorDetails by Id, falling back
                // to the reply's message.
                bool success = upResult.code == PdaHttpStatus.SERVER_SUCCESS && upResult.Data.SuccessList.Contains(d.Id);
                d.UploadStatus = success ? (int)UploadStatus.Uploaded : (int)UploadStatus.UpLoadFailed;
                d.UploadResult = success ? "上传成功" : upResult.Data?.ErrorDetails != null && upResult.Data.ErrorDetails.ContainsKey(d.Id) ? upResult.Data.ErrorDetails[d.Id] : upResult.message;
                d.UploadTime = CoreTime.GetSystemTime;
            }
            // Returns true only when every record succeeded. For example, with 3 sent and 2 in
            // SuccessList, it returns false, yet those 2 are still marked uploaded.
            return upResult.code == PdaHttpStatus.SERVER_SUCCESS && upResult.Data.SuccessList.Count == details.Count;
        }
    }
}
