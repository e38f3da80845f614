using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 揽发合一服务：揽收校验、车签校验，揽发合一记录经 /op/takingAndLoad、/op/delTakingAndLoad 上传与删除（调用见 TakingServiceCalls）
    /// </summary>
    public static class TakingAndUpTruckService
    {
        private static readonly string _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;

        public static BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo) => TakingServiceCalls.SearchOpRecordTaking(billNo, false);

        /// <summary>
        /// 车签校验：失败时返回 msg，成功时返回服务器所知的车签信息（status、containerNo、lineNo、nextOrgCode、frequencyNo …）
        /// </summary>
        public static IDictionary<string, string> CheckInCarService(string containerNo)
        {
            var result = NetHelper.SendJsonDataForSearch<BodyResponse<JObject>>(_baseURLForSearch + "/check/container/inCar",
                new Dictionary<string, string> { { "containerNo", containerNo }, { "orgCode", AuthManager.AuthUserInfo.StationId } });
            if (result == null || result.code != PdaHttpStatus.SERVER_SUCCESS)
                return new Dictionary<string, string> { { "msg", result?.message ?? "车签校验失败" } };
            var dictionary = new Dictionary<string, string>();
            foreach (var property in result.Data?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                if (property.Value.Type != JTokenType.Object && property.Value.Type != JTokenType.Array)
                    dictionary[char.ToLower(property.Name[0]) + property.Name.Substring(1)] = property.Value.ToString();
            }
            return dictionary;
        }

        public static IList<OpRecordTakingAndUpTruckInfo> UploadTakingAndUpTruckService(IList<OpRecordTakingAndUpTruckInfo> list)
        {
            TakingServiceCalls.Upload(list, "/op/takingAndLoad", "揽发合一", SetStatus);
            return list;
        }

        public static bool DeleteOpRecordTakingAndUpTruck(OpRecordTakingAndUpTruckInfo info, ref string refMessage)
        {
            info.AuxOpCode = "DELETE";
            return TakingServiceCalls.Delete(info, "/op/takingAndLoad", SetStatus, ref refMessage);
        }

        public static bool DeleteTakingAndUpTruckOnline(string waybillNo, ref string msg) => TakingServiceCalls.DeleteOnline("/op/delTakingAndLoad", "揽发合一", waybillNo, false, ref msg);

        public static Tuple<bool, double> CheckSendingWeight(string destOrgcode, double inweight) => TakingServiceCalls.CheckSendingWeight(destOrgcode, inweight);

        public static void UploadErrorInfo(string waybill, string msg, string errorCode) => TakingServiceCalls.UploadErrorInfo(waybill, msg, errorCode);

        private static void SetStatus(OpRecordTakingAndUpTruckInfo info, bool success) =>
            info.UploadStatus = (int)(success ? TakingUploadStatus.UploadSuccess : TakingUploadStatus.UploadError);
    }
}
