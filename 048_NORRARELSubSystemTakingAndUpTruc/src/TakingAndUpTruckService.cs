/*
 * Wraps the pickup-and-loading server calls. The two check calls go to the search address, and the
 * upload and delete calls go to the upload address; each address is read once, when the class is
 * first used. Check calls send AuthManager's StationId as orgCode at call time, and the online
 * delete adds the user fields. Upload and record delete write their outcome back onto the record
 * passed in (UploadTime, UploadStatus through SetStatus, and a readable UploadResult), so the
 * caller saves or shows that same object afterwards. Most methods log an exception and return null
 * or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.TakingForThirdPart;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 揽发合一服务：揽收校验、车签校验，揽发合一记录经 /op/takingAndLoad、/op/delTakingAndLoad 上传与删除；
    /// 可发量校验与异常上报同揽收（OpRecordTakingForThirdPartService）
    /// </summary>
    public static class TakingAndUpTruckService
    {
        /// <summary>
        /// Both fields are set during type initialization. When GetServiceElement returns null, the
        /// field stays null and concatenation then yields the bare path, such as "/check/taking".
        /// </summary>
        private static readonly string _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
        private static readonly string _baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;

        /// <summary>
        /// Returns null without any request when billNo is null or empty, and returns null again
        /// when the request throws. A non-null reply can still carry a failure code, so callers
        /// must test code, not only null.
        /// </summary>
        public static BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo)
        {
            if (string.IsNullOrEmpty(billNo))
                return null;
            try
            {
                return NetHelper.SendJsonDataForSearch<BodyResponse<TakingCheckResult>>(_baseURLForSearch + "/check/taking",
                    new Dictionary<string, string> { { "waybillNo", billNo }, { "orgCode", AuthManager.AuthUserInfo.StationId } });
            }
            catch (Exception ex)
            {
                Logger.Write($"揽收校验接口异常:{ex}");
            }
            return null;
        }

        /// <summary>
        /// 车签校验：失败时返回 msg，成功时返回服务器所知的车签信息（status、containerNo、lineNo、nextOrgCode、frequencyNo …）
        /// </summary>
        public static IDictionary<string, string> CheckInCarService(string containerNo)
        {
            // An exception from NetHelper is not caught here and reaches the caller.
            var result = NetHelper.SendJsonDataForSearch<BodyResponse<JObject>>(_baseURLForSearch + "/check/container/inCar",
                new Dictionary<string, string> { { "containerNo", containerNo }, { "orgCode", AuthManager.AuthUserInfo.StationId } });
            // A missing reply and a non-success code both give a one-entry dictionary keyed "msg",
            // so callers tell failure from success by that key. The fixed text is used only when
            // there is no reply or its message is null.
            if (result == null || result.code != PdaHttpStatus.SERVER_SUCCESS)
                return new Dictionary<string, string> { { "msg", result?.message ?? "车签校验失败" } };
            var dictionary = new Dictionary<string, string>();
            // A success reply with null Data yields an empty dictionary rather than the "msg"
            // entry.
            foreach (var property in result.Data?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                // Nested objects and arrays are skipped, and each kept name gets a lower-case
                // first letter: {"Status":"OK","ContainerNo":"C1","Line":{...}} gives status="OK"
                // and containerNo="C1". Names that differ only in that first letter collapse to
                // one key, and the later property wins.
                if (property.Value.Type != JTokenType.Object && property.Value.Type != JTokenType.Array)
                    dictionary[char.ToLower(property.Name[0]) + property.Name.Substring(1)] = property.Value.ToString();
            }
            return dictionary;
        }

        /// <summary>
        /// 逐条上传：写上传状态、结果与时间
        /// </summary>
        public static IList<OpRecordTakingAndUpTruckInfo> UploadTakingAndUpTruckService(IList<OpRecordTakingAndUpTruckInfo> list)
        {
            // Records are sent one request each, in list order. A failure on one does not stop the
            // rest, and the same list instance comes back with its records changed in place.
            foreach (var info in list)
            {
                BodyResponse<IList<string>> result = null;
                try
                {
                    result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + "/op/takingAndLoad", info);
                }
                catch (Exception ex)
                {
                    Logger.Write($"上传揽发合一数据发生异常:{ex}");
                }
                // Stamped on every attempt, success or not, so it records the last try rather than
                // the last success.
                info.UploadTime = CoreTime.GetSystemTime;
                // A null reply, whether from an exception or from NetHelper, counts as failure.
                SetStatus(info, result?.code == PdaHttpStatus.SERVER_SUCCESS);
                // Three outcomes: no reply gives the network hint, a success code gives the
                // success text, and any other code passes the server's message through.
                info.UploadResult = result == null ? "您的电脑网络异常，请检查网络并手动上传数据" : result.code == PdaHttpStatus.SERVER_SUCCESS ? "上传成功" : result.message;
            }
            return list;
        }

        /// <summary>
        /// 删除已上传记录：AuxOpCode 置 DELETE，走同一上传接口
        /// </summary>
        public static bool DeleteOpRecordTakingAndUpTruck(OpRecordTakingAndUpTruckInfo info, ref string refMessage)
        {
            // Set before sending and left on the record even when the request fails.
            info.AuxOpCode = "DELETE";
            BodyResponse<IList<string>> result;
            try
            {
                result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + "/op/takingAndLoad", info);
                // Turning a null reply into an exception sends it down the catch path, so
                // refMessage is set and the record's time, status and result stay untouched.
                if (result == null)
                    throw new InvalidOperationException("no response");
            }
            catch (Exception ex)
            {
                Logger.Write($"刪除数据发生异常:{ex}");
                refMessage = "刪除数据发生异常";
                return false;
            }
            // Reached only with a reply, so status and result here describe the delete call
            // itself.
            info.UploadTime = CoreTime.GetSystemTime;
            var success = result.code == PdaHttpStatus.SERVER_SUCCESS;
            SetStatus(info, success);
            info.UploadResult = success ? "删除成功！" : "删除失败" + result.message;
            // On success refMessage keeps whatever the caller passed in.
            if (!success)
                refMessage = result.message;
            return success;
        }

        /// <summary>
        /// 按运单号在线删除
        /// </summary>
        public static bool DeleteTakingAndUpTruckOnline(string waybillNo, ref string msg)
        {
            // Sends only these fields, not a full record. createTime comes from CoreTime, and the
            // org and user fields come from AuthManager at call time.
            var info = new Dictionary<string, string>
            {
                {"auxOpCode", "DELETE"},
                {"createOrgCode", AuthManager.AuthUserInfo.StationId},
                {"createTime", CoreTime.GetSystemTime},
                {"createUserCode", AuthManager.AuthUserInfo.UserCode},
                {"createUserName", AuthManager.AuthUserInfo.UserName},
                {"waybillNo", waybillNo}
            };
            try
            {
                var result = NetHelper.SendJsonDataForUpload<BodyResponse<object>>(_baseURLForUpload + "/op/delTakingAndLoad", info);
                // msg is filled from the reply whether or not the code is success.
                msg = result.message;
                return result.code == PdaHttpStatus.SERVER_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Write($"在线删除揽发合一接口异常:{ex}");
                return false;
            }
        }

        public static Tuple<bool, double> CheckSendingWeight(string destOrgcode, double inweight) => OpRecordTakingForThirdPartService.CheckSendingWeight(destOrgcode, inweight);

        public static void UploadErrorInfo(string waybill, string msg, string errorCode) => OpRecordTakingForThirdPartService.UploadErrorInfo(waybill, msg, errorCode);

        /// <summary>
        /// Stores the enum as its int value. Only success and error are written here, so this class
        /// never sets Waiting.
        /// </summary>
        private static void SetStatus(OpRecordTakingAndUpTruckInfo info, bool success) =>
            info.UploadStatus = (int)(success ? TakingUploadStatus.UploadSuccess : TakingUploadStatus.UploadError);
    }
}
