/*
 * Sends truck departure scan records to the central service as JSON and writes each outcome back
 * onto the record. Upload and delete both post to the same truck endpoint on the upload address;
 * delete differs only in setting AuxOpCode first. The container check posts to a separate search
 * address along with the user's station code. Each call is timed and logged. Exceptions are logged
 * and not rethrown, and a missing response counts as a failure.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SecurityCenter.Core;
namespace NORRAREL.SubSystem.TruckStart
{
    /// <summary>
    /// 发车扫描上传
    /// </summary>
    public class StartCarService
    {
        /// <summary>
        /// Both addresses are read once in the static constructor; if a service element is absent,
        /// the ?. leaves the field null, and string concatenation then yields just the path.
        /// </summary>
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;

        static StartCarService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }
        /// <summary>
        /// 上传发车数据
        /// </summary>
        /// <param name="startCarInfos"></param>
        public static IList<StartCarInfo> UploadInCarInfo(IList<StartCarInfo> startCarInfos)
        {
            // Uploads and deletes share this endpoint; the server tells them apart by AuxOpCode.
            var url = baseURLForUpload + "/op/truck";
            // Records are sent one at a time and changed in place, so the list returned is the
            // same instance passed in, and a failing record does not stop the rest.
            foreach (var startCarInfo in startCarInfos)
            {
                // Reset for each record so that a call that throws never reuses the previous
                // record's response.
                BodyResponse<IList<string>> bodyResponse = null;
                try
                {
                    var sw = new Stopwatch();
                    sw.Start();
                    bodyResponse = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(url, startCarInfo,
                       10);
                    sw.Stop();
                    Logger.Write($"实物条码：{startCarInfo.WaybillNo}调用发车上传接口耗时：{sw.ElapsedMilliseconds}毫秒，接口返回值:{bodyResponse.code}-------{bodyResponse.message}------{JsonConvert.SerializeObject(bodyResponse)}");
                }
                catch (Exception ex)
                {
                    Logger.Write("上传发车数据发生异常:" + ex);
                }
               

                // A null response means the call threw or returned nothing; it is marked failed
                // with a message asking the user to check the network and upload manually.
                if (bodyResponse != null)
                {
                    // Only the server success code sets status 2; any other code sets status 4 and
                    // stores the server's message as the result.
                    if (bodyResponse.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        //上传成功
                        startCarInfo.UploadStatus = 2;
                        startCarInfo.UploadResult = "上传成功";
                        startCarInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                    else
                    {
                        //上传失败
                        startCarInfo.UploadStatus = 4;
                        startCarInfo.UploadResult = bodyResponse.message;
                        startCarInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                }
                else
                {
                    startCarInfo.UploadStatus = 4;
                    startCarInfo.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    startCarInfo.UploadTime = CoreTime.GetSystemTime;
                }
            }
            return startCarInfos;
        }

        /// <summary>
        /// Asks the search service whether a container can depart for the current station. On the
        /// success code it returns the server's Data. Otherwise it returns an empty dictionary: msg
        /// holds the server message if a response arrived, and stays null if the call threw.
        /// </summary>
        public static IDictionary<string,string> CheckTruck(string containerNo,out string msg)
        {
            msg = null;
            IDictionary<string,string> paramter = new Dictionary<string,string>();
            paramter.Add("containerNo", containerNo);
            // The org code comes from the authenticated user's StationId.
            paramter.Add("orgCode", AuthManager.AuthUserInfo.StationId);
            BodyResponse<IDictionary<string,string>> bodyResponse = null;
            try
            {
                var sw = new Stopwatch();
                sw.Start();
                bodyResponse = NetHelper.SendJsonDataForSearch<BodyResponse<IDictionary<string,string>>>(baseURLForSearch + "/check/checkTruck", paramter,
                  10);
                sw.Stop();
                Logger.Write($"实物条码：{containerNo}调用发车上传接口耗时：{sw.ElapsedMilliseconds}毫秒，接口返回值:{bodyResponse.code}-------{bodyResponse.message}------{JsonConvert.SerializeObject(bodyResponse)}");
            }
            catch (Exception ex)
            {
                Logger.Write("发车校验接口异常:" + ex);
            }


            if (bodyResponse != null)
            {
                if (bodyResponse.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    return bodyResponse.Data;
                }
                msg = bodyResponse.message;
            }
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// 删除发车业务
        /// </summary>
        /// <param name="startCarInfo"></param>
        public static bool AsyncDeleteService(StartCarInfo startCarInfo, ref string msg)
        {
            // The DELETE flag is set on the caller's object and remains there after the call,
            // whether or not the call succeeds.
            startCarInfo.AuxOpCode = "DELETE";
            BodyResponse<IList<string>> bodyResponse = null;
            try
            {
                var sw = new Stopwatch();
                sw.Start();
                bodyResponse = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/truck", startCarInfo,
                   10);
                sw.Stop();
                Logger.Write($"实物条码：{startCarInfo.WaybillNo}调用发车上传接口耗时：{sw.ElapsedMilliseconds}毫秒，接口返回值:{bodyResponse.code}-------{bodyResponse.message}------{JsonConvert.SerializeObject(bodyResponse)}");
            }
            catch (Exception ex)
            {
                Logger.Write("删除发车数据发生异常:" + ex);
            }


            // Returns true only on the success code, with status 2. On a server error or a missing
            // response it sets status 4 and fills msg with the server message or a fixed
            // interface-error text.
            if (bodyResponse != null)
            {
                if (bodyResponse.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    startCarInfo.UploadResult = "删除成功";
                    startCarInfo.UploadTime = CoreTime.GetSystemTime;
                    startCarInfo.UploadStatus = 2;
                    return true;
                }
                startCarInfo.UploadResult = bodyResponse.message;
                startCarInfo.UploadTime = CoreTime.GetSystemTime;
                startCarInfo.UploadStatus = 4;
                msg = bodyResponse.message;
                return false;
            }else{
                startCarInfo.UploadResult = "接口异常|DELETE";
                startCarInfo.UploadTime = CoreTime.GetSystemTime;
                startCarInfo.UploadStatus = 4;
                 msg = "发车删除接口异常";
                return false;
            }
            
        }
    }
}
