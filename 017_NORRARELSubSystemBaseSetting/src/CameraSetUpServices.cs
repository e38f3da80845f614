/*
 * Sends device registration data to the upload service. It checks whether a camera may be
 * registered, uploads a list of camera registrations and uploads one sorting-machine application.
 * All three methods build their URL from one base address, read once by the static constructor
 * from the "baseURLForUpload" service entry. Each posts JSON through NetHelper and logs how long
 * the call took. The check and the sorting upload catch exceptions and return null, while the
 * camera upload lets exceptions reach the caller.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.BaseSetting
{
    public class CameraSetUpServices
    {
        /// <summary>
        /// When the service entry is absent this is null, and each URL is then only the relative
        /// path, because concatenating null yields the other string.
        /// </summary>
        static readonly string baseURLUpload;
        static CameraSetUpServices()
        {
            var defaultService = ServiceConfigs.GetServiceElement("baseURLForUpload");
            baseURLUpload = defaultService?.ServiceAddress;
        }

        /// <summary>
        /// 校验摄像头是否允许设置
        /// </summary>
        public static BodyResponse<object> CheckCameraSetUp(string deviceNo)
        {
            var url = baseURLUpload + "/autoDevice/queryScanDevice";
            var obj = new System.Collections.Generic.Dictionary<string, string>
            {
                {"deviceNo", deviceNo},
                {"orgCode", AuthManager.AuthUserInfo.StationId}
            };
            BodyResponse<object> response = null;
            // An empty device number returns null without sending a request, but the dictionary
            // above has already read the station id by then.
            if (string.IsNullOrEmpty(deviceNo))
                return null;
            try
            {
                Stopwatch checkExp = new Stopwatch();
                checkExp.Start();
                response = NetHelper.SendJsonDataForUpload<BodyResponse<object>>(url, obj, 10);
                checkExp.Stop();
                Logger.Write($"设备号为：{deviceNo}获取摄像头申请状态接口耗时：{checkExp.ElapsedMilliseconds}毫秒，接口返回值:{response.code}-------{response.message}------");
            }
            catch (Exception ex)
            {
                // Any failure leaves response null, so callers must treat null as "no answer".
                Logger.Write("进港下车主记录校验接口异常:"+ex);
            }

            return response;
        }

        /// <summary>
        /// 上传采集摄像头信息
        /// </summary>
        public static BodyResponse<System.Collections.Generic.IList<string>> CameraSetUpInfo(System.Collections.Generic.IList<CameraApplyInfo> applyInfos)
        {
            var url = baseURLUpload + "/autoDevice/scanDeviceUpload";
            BodyResponse<System.Collections.Generic.IList<string>> responses = null;
            // Wraps the list in a scanDeviceList property, so the JSON body is an object rather
            // than a bare array.
            var obj = new {
                scanDeviceList = applyInfos
            };
           
            Stopwatch sp = new Stopwatch();
            sp.Start();
            // There is no try/catch here, so network or deserialization failures propagate to the
            // caller.
            responses = NetHelper.SendJsonDataForUpload<BodyResponse<System.Collections.Generic.IList<string>>>(url, obj, 10);
            Logger.Write($"申请摄像头申请状态接口耗时:{sp.ElapsedMilliseconds}返回结果{responses}");
            sp.Stop();
            return responses;
        }

        /// <summary>
        /// 上传采集分拣机信息
        /// </summary>
        public static BodyResponse<System.Collections.Generic.IList<string>> SortingSetUpInfo(ApplySortingInfo sortingInfo)
        {
            var url = baseURLUpload + "/thirdDeviceApplyAudit/deviceApplyUpload";
            BodyResponse<System.Collections.Generic.IList<string>> responses = null;
            try
            {
                Stopwatch sp = new Stopwatch();
                sp.Start();
                // Posts the request object itself as the body, with 30 as the last argument where
                // the camera calls pass 10.
                responses = NetHelper.SendJsonDataForUpload<BodyResponse<System.Collections.Generic.IList<string>>>(url, sortingInfo, 30);
                sp.Stop();
                Logger.Write($"设备号为：{sortingInfo.DeviceNo}设备校验接口耗时：{sp.ElapsedMilliseconds}毫秒，接口返回值:{responses.code}-------{responses.message}------");
            }
            catch (Exception ex)
            {
                Logger.Write("上传揽收数据发生异常:" + ex);
            }

            return responses;
        }
    }
}
