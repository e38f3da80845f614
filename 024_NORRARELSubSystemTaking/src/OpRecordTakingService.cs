using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 揽收服务：揽收接口 /op/taking、/op/delTaking，上传状态成功置 "2"，失败置 "4"（调用见 TakingServiceCalls）
    /// </summary>
    public static class OpRecordTakingService
    {
        public static BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo) => TakingServiceCalls.SearchOpRecordTaking(billNo, true);

        public static IList<NewOpRecordTakingInfo> UploadTakingInfos(IList<NewOpRecordTakingInfo> recordTakingInfoList)
        {
            TakingServiceCalls.Upload(recordTakingInfoList, "/op/taking", "揽收", SetStatus);
            return recordTakingInfoList;
        }

        public static bool DeleteOpRecordTaking(NewOpRecordTakingInfo takingInfo, ref string refMessage)
        {
            takingInfo.AuxOpCode = "DELETE";
            return TakingServiceCalls.Delete(takingInfo, "/op/taking", SetStatus, ref refMessage);
        }

        public static bool DeleteTakingOnline(string waybillNo, ref string msg) => TakingServiceCalls.DeleteOnline("/op/delTaking", "揽收", waybillNo, true, ref msg);

        public static Tuple<bool, double> CheckSendingWeight(string destOrgcode, double inweight) => TakingServiceCalls.CheckSendingWeight(destOrgcode, inweight);

        public static void UploadErrorInfo(string waybill, string msg, string errorCode) => TakingServiceCalls.UploadErrorInfo(waybill, msg, errorCode);

        private static void SetStatus(NewOpRecordTakingInfo info, bool success) => info.UploadStatus = (success ? 2 : 4).ToString();
    }
}
