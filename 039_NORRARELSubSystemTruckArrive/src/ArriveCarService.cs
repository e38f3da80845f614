/*
 * Sends the arrival scans (OpCode 160) one by one to the truck endpoint on the upload address and
 * writes each outcome onto the record; a delete is the same record with AuxOpCode DELETE.
 * Exceptions are logged and count as failures.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckArrive
{
    /// <summary>
    /// 车辆到达扫描上传
    /// </summary>
    public static class ArriveCarService
    {
        /// <summary>
        /// Resolved once, when the class is first used. The ?. operator gives null when
        /// GetServiceElement returns no element.
        /// </summary>
        private static readonly string baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;

        /// <summary>
        /// Each record is sent on its own, so one failure does not stop the rest. The outcome is
        /// written back onto the record itself.
        /// </summary>
        public static void UploadInCarInfoService(IList<ArriveCarInfo> list)
        {
            foreach (var info in list)
            {
                var response = Send(info);
                // The status is 2 only when a response came back with SERVER_SUCCESS. A null
                // response, which means Send caught an exception, or any other code gives 4.
                info.UploadStatus = response != null && response.code == PdaHttpStatus.SERVER_SUCCESS ? 2 : 4;
                // There are three cases: no response gets the network message, a success gets
                // 上传成功, and a refusal keeps the server's own message.
                info.UploadResult = response == null ? "您的电脑网络异常，请检查网络并手动上传数据" : info.UploadStatus == 2 ? "上传成功" : response.message;
                info.UploadTime = CoreTime.GetSystemTime;
            }
        }

        /// <summary>
        /// 删除服务器上的到车记录；成功时记录标为已删除
        /// </summary>
        public static bool AsyncDeleteService(ArriveCarInfo arriveCarInfo, ref string msg)
        {
            // A delete goes through the same endpoint as an upload; only AuxOpCode tells the two
            // apart.
            arriveCarInfo.AuxOpCode = "DELETE";
            var response = Send(arriveCarInfo);
            if (response != null && response.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                arriveCarInfo.DeleteTag = 1;
                arriveCarInfo.UploadResult = "删除成功";
                arriveCarInfo.UploadTime = CoreTime.GetSystemTime;
                return true;
            }
            // On failure AuxOpCode goes back to NEW, so the record is left as it was before the
            // call. Only msg is written.
            arriveCarInfo.AuxOpCode = "NEW";
            // The server's message is used when there is one; otherwise the fixed text is used.
            msg = response?.message ?? "到车删除接口异常";
            return false;
        }

        private static BodyResponse<IList<string>> Send(ArriveCarInfo info)
        {
            try
            {
                // Posts info as JSON to baseURLForUpload followed by /op/truck. The 10 is passed
                // through to NetHelper.
                return NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/truck", info, 10);
            }
            catch (Exception ex)
            {
                // Any exception becomes null, which both callers treat as a failed call.
                Logger.Write("上传到车数据发生异常:" + ex);
                return null;
            }
        }
    }

    /// <summary>
    /// 定时上传到车数据
    /// </summary>
    public class UploadArriveCar : ProccessThread
    {
        private readonly ArriveCarBiz arriveCarBiz = new ArriveCarBiz();

        public override bool DoSomeThing()
        {
            try
            {
                // The result of UploadInCarInfo goes to OnDoRefresh. An exception is only logged,
                // and true is returned either way.
                OnDoRefresh(arriveCarBiz.UploadInCarInfo());
            }
            catch (Exception ex)
            {
                Logger.Write("上传到车数据线程异常:" + ex);
            }
            return true;
        }
    }
}
