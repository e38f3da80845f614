/*
 * Uploads one scan-and-camera record per call to the upload service. The base address is read once
 * in the static constructor. SendCameraDataToServer builds an ExpCameraInfo from the current user,
 * system time and camera settings. UploadExpCameraInfos posts it as JSON to
 * "/camera/saveCameraWaybill" and reports whether the server answered with the success code.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.OsdMonitor
{
    /// <summary>
    /// 类 名：OsdMonitorCameraService.cs
    /// 功能说明： osd监控摄像头相关接口
    /// </summary>
    public class OsdMonitorCameraService
    {
        #region 属性定义
        private static readonly string baseURLForUpload;
        static OsdMonitorCameraService()
        {
            // A missing "baseURLForUpload" entry leaves this null, and the request address then
            // starts with "/camera".
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }
        #endregion

        /// <summary>
        /// 上传摄像头数据到服务端
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        public static void SendCameraDataToServer(string waybillNo, string opCode)
        {
            // The upload result is discarded. The settings are fetched three times, but after the
            // first call they come from the cache. The two times are read separately, so they may
            // differ slightly.
            UploadExpCameraInfos(new ExpCameraInfo() { WayBillNo = waybillNo, CreateTime = Convert.ToDateTime(CoreTime.GetSystemTime), OpCode = opCode, OrgCode = AuthManager.AuthUserInfo.StationId, MonitorNo = MonitorCameraExp.InitMonitorCameraConfig().CameraCode, MonitorHost = MonitorCameraExp.InitMonitorCameraConfig().Ip + ":" + MonitorCameraExp.InitMonitorCameraConfig().Port, MonitorTime = Convert.ToDateTime(CoreTime.GetSystemTime)});
        }

        /// <summary>
        /// 上传摄像头数据
        /// </summary>
        /// <param name="cameraInfo">摄像头数据实体</param>
        /// <returns>上传结果 成功true 失败false </returns>
        public static bool UploadExpCameraInfos(ExpCameraInfo cameraInfo)
        {
            BodyResponse<IList<string>> bResponse = null;

            try
            {
                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();
                bResponse = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/camera/saveCameraWaybill", cameraInfo);
                stopwatch.Stop();
                // If the helper returns null, reading bResponse.code throws inside the try, so it
                // is logged as an exception and the method returns false.
                Logger.Write("单号为：" + cameraInfo.WayBillNo + "调用摄像头数据上传接口耗时：" + stopwatch.ElapsedMilliseconds + "毫秒，接口返回值:" + bResponse.code + "-------" + bResponse.message + "------" + Newtonsoft.Json.JsonConvert.SerializeObject(bResponse));
            }
            catch (Exception Ex)
            {
                Logger.Write("调用摄像头数据上传据发生异常:" + Ex);
            }

            if (bResponse == null)
            {
                return false;
            }
            else
            {
                // Any response code other than SERVER_SUCCESS counts as failure, even when a body
                // came back.
                if (bResponse.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
