/*
 * Sends the truck-loading scans to the backend as JSON: the tag and parcel checks to the search
 * address, the records and their deletes (AuxOpCode DELETE) to the container load endpoint on the
 * upload address. Exceptions of the delete and query calls are logged and reported as failures; those of the
 * two checks are logged and answered as no reply (an empty tag map, a null parcel check), so a scan goes on offline.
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

namespace NORRAREL.SubSystem.TruckLoading
{
    public static class UpCarService
    {
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;

        /// <summary>
        /// Both addresses are read once, when the class is first used. A missing entry leaves the
        /// field null, and the concatenations below then yield only the bare path.
        /// </summary>
        static UpCarService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }

        /// <summary>
        /// 车签校验：失败时返回 msg，成功时返回服务器所知的车签信息（status 为 "1" 时服务器已有主记录）
        /// </summary>
        public static IDictionary<string, string> CheckIncarMain(string containerNo)
        {
            // An empty map means no usable reply. That happens when the call threw, returned null,
            // or succeeded with no data object.
            var result = new Dictionary<string, string>();
            BodyResponse<JObject> response = null;
            try
            {
                response = NetHelper.SendJsonDataForSearch<BodyResponse<JObject>>(baseURLForSearch + "/check/container/inCar", new
                {
                    ContainerNo = containerNo,
                    OrgCode = AuthManager.AuthUserInfo.StationId,
                    OpCode = "130",
                    InOutFlag = "1"
                }, 10);
            }
            catch (Exception ex)
            {
                Logger.Write("车签校验接口异常:" + ex);
            }
            if (response == null)
            {
                return result;
            }
            // A non-success reply gives a map whose only key is msg.
            if (response.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                result["msg"] = response.message;
                return result;
            }
            // Only scalar properties are copied, and each name gets a lowercase first letter, so
            // "Status": "1" becomes status → "1". Nested objects and arrays are skipped.
            foreach (var property in response.Data?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                if (property.Value.Type != JTokenType.Object && property.Value.Type != JTokenType.Array)
                {
                    result[char.ToLower(property.Name[0]) + property.Name.Substring(1)] = property.Value.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// 上车扫描校验
        /// </summary>
        public static BodyResponse<object> CheckUpCarDetail(IDictionary<string, string> data)
        {
            try
            {
                // This uses the same check address as CheckIncarMain, but the body is the caller's
                // dictionary.
                return NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURLForSearch + "/check/container/inCar", data, 10);
            }
            catch (Exception ex)
            {
                Logger.Write("上车扫描校验接口异常:" + ex);
                return null;
            }
        }

        /// <summary>
        /// 上传车签主记录（有待传的主记录时）与上车明细
        /// </summary>
        public static BodyResponse<IList<string>> AddUpCarMainInfo(UpCarInfo mainInfo, UpCarInfo detail)
        {
            // A non-empty mainInfo.Id marks a header still to send. If that upload returns null or
            // a non-success code, its reply is returned and the detail is not sent.
            if (!string.IsNullOrEmpty(mainInfo.Id))
            {
                var main = AddUpCarDetailInfo(mainInfo);
                if (main == null || main.code != PdaHttpStatus.SERVER_SUCCESS)
                {
                    return main;
                }
            }
            return AddUpCarDetailInfo(detail);
        }

        /// <summary>
        /// 上传上车明细
        /// </summary>
        public static BodyResponse<IList<string>> AddUpCarDetailInfo(UpCarInfo detail)
        {
            // There is no catch here, so network exceptions reach the caller of this method and of
            // AddUpCarMainInfo.
            var response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/container/load", detail, 10);
            Logger.Write($"实物条码：{detail.WaybillNo}{detail.ContainerNo}上车上传，接口返回值:{response?.code}-{response?.message}");
            return response;
        }

        /// <summary>
        /// 删除服务器上的上车记录（AuxOpCode 为 DELETE）
        /// </summary>
        public static bool DeleteUpCarInfo(UpCarInfo upCarInfo, ref string msg)
        {
            try
            {
                // The delete record goes to the same load endpoint as new scans. The call counts
                // as successful only with the server-success code, and msg holds the server's
                // message or a network notice.
                var response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/container/load", upCarInfo, 10);
                msg = response?.message ?? "您的电脑网络异常，请检查网络";
                return response != null && response.code == PdaHttpStatus.SERVER_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Write("删除上车数据发生异常:" + ex);
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 按单号删除服务器上的上车记录（本地无此单时）
        /// </summary>
        public static bool DeleteUpCarOnline(string waybillNo, string expType, ref string msg)
        {
            // This builds a minimal delete record: a new Id, the loading OpCode 131 and no truck
            // tag, because no local row exists to copy from.
            var upCarInfo = new UpCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                WaybillNo = waybillNo,
                ExpType = expType,
                OpCode = "131",
                AuxOpCode = "DELETE",
                OrgCode = AuthManager.AuthUserInfo.StationId,
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.LoginName,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                CreateTime = CoreTime.GetSystemTime,
                DeviceType = "1"
            };
            return DeleteUpCarInfo(upCarInfo, ref msg);
        }

        /// <summary>
        /// 一键上车：本网点待装往下一网点的快件，一页
        /// </summary>
        public static LoadingDatasResponse FindLoadingDatas(LoadingImportArgus argus, int currPage)
        {
            // The page number is sent as given, and FrmLoadingImport starts at 0. This call allows
            // 30 where the checks allow 10.
            var response = NetHelper.SendJsonDataForSearch<BodyResponse<LoadingDatasResponse>>(baseURLForSearch + "/oneKeyAction/load", new
            {
                OrgCode = AuthManager.AuthUserInfo.StationId,
                argus.ContainerNo,
                argus.NextOrgCode,
                InFlag = argus.RuleFlag.ToString(),
                CurrPage = currPage
            }, 30);
            // Unlike the checks, a failed or missing reply throws a ServiceException, so the
            // form's exception handler shows the message.
            if (response == null || response.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                throw new ServiceException(response?.message ?? "您的电脑网络异常，请检查网络");
            }
            return response.Data;
        }

        /// <summary>
        /// 一键上车：批量上传
        /// </summary>
        public static LoadingBatchResult AddLoadingInfos(IList<UpCarInfo> list)
        {
            // All records go in one body under LoadList, and the returned result is what
            // FrmLoadingImport matches by record Id.
            var response = NetHelper.SendJsonDataForUpload<BodyResponse<LoadingBatchResult>>(baseURLForUpload + "/op/container/load/batch", new { LoadList = list }, 30);
            if (response == null || response.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                throw new ServiceException(response?.message ?? "您的电脑网络异常，请检查网络");
            }
            return response.Data;
        }
    }
}
