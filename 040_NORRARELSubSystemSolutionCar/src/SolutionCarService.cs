/*
 * Talks to the central server for unloading. A check sends a container code and a station code to
 * the search address. Upload and delete both send whole records to the same upload endpoint, and a
 * delete differs only by its auxiliary operation code. Both addresses are read once and shared by
 * every call. Upload and delete mark the record itself with status 2 on success or 4 on failure,
 * plus result text and time, so callers keep the objects they passed in. Check returns the raw
 * response, or null when the call throws.
 */
using System;
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using Newtonsoft.Json;
using System.Diagnostics;
using NORRAREL.SubSystem.Common;

namespace NORRAREL.SubSystem.SolutionCar
{
    public class SolutionCarService
    {
        //网点核心API地址
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;

        /// <summary>
        /// Runs once before first use. If a service element is missing, the ?. leaves its address
        /// null, and the concatenations below then yield just the relative path.
        /// </summary>
        static SolutionCarService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }

        /// <summary>
        /// Records are sent one at a time in list order, and a failure on one only marks that
        /// record before the loop moves on. The same list instance is returned with its items
        /// changed in place, and an empty list comes back untouched.
        /// </summary>
        public static IList<StartCarInfo> UploadSolutionCarInfos(IList<StartCarInfo> soluInfos)
        {
            foreach (StartCarInfo m in soluInfos)
            {
                BodyResponse<IList<string>> result = null;
                try
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/truck", m);
                    sw.Stop();
                    Logger.Write("单号为：" + m.WaybillNo + "调用解车上传接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code +
                                 "-------" + result.message + "------" + JsonConvert.SerializeObject(result));
                }
                catch (Exception ex)
                {
                    Logger.Write("上传解车数据发生异常:" + ex);
                    // If the request returned but building the log line threw, result is already
                    // non-null and the checks below overwrite this failure marking.
                    m.UploadStatus = 4;
                    m.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    m.UploadTime = CoreTime.GetSystemTime;
                }
                // A null result covers both a caught exception and a call that returned nothing.
                // Any server code other than success stores the server's own message as the result
                // text.
                if (result != null)
                {
                    if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        m.UploadStatus = 2;
                        m.UploadResult = "上传成功";
                        m.UploadTime = CoreTime.GetSystemTime;
                    }
                    else
                    {
                        m.UploadStatus = 4;
                        m.UploadResult = result.message;
                        m.UploadTime = CoreTime.GetSystemTime;
                    }

                }
                else
                {
                    m.UploadStatus = 4;
                    m.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    m.UploadTime = CoreTime.GetSystemTime;
                }
            }
            return soluInfos;
        }

        /// <summary>
        /// 解车校验
        /// </summary>
        /// <param name="waybillNo">固包袋编码</param>
        public static BodyResponse<object> CheckSolutionCarInfo(string waybillNo)
        {
            BodyResponse<object> result = null;
            IDictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("containerNo", waybillNo);
            // The station code is read from the current user's auth info each time the check runs.
            dictionary.Add("orgCode", AuthManager.AuthUserInfo.StationId);
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                result = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURLForSearch + "/check/solutionCar", dictionary);
                sw.Stop();
                Logger.Write("单号为：" + waybillNo + "调用解车校验接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code + "-------" + result.message + "------" + JsonConvert.SerializeObject(result));
            }
            catch (Exception ex)
            {
                Logger.Write("解车校验接口异常:" + ex);
                // Null tells the caller the call failed. A non-null response may still carry a
                // non-success code, which the caller must inspect.
                return null;
            }
            return result;
        }

        /// <summary>
        /// 刪除解车数据
        /// </summary>
        /// <param name="alreadyUpload"></param>
        /// <returns></returns>
        public static bool DeleteSolutionCarInfo(StartCarInfo alreadyUpload, ref string msg)
        {
            // Set before sending and left on the record whatever the outcome. It is the only field
            // that differs from a normal upload to the same endpoint.
            alreadyUpload.AuxOpCode = "DELETE";

            BodyResponse<IList<string>> result = null;
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/truck", alreadyUpload);
                sw.Stop();
                Logger.Write("单号为：" + alreadyUpload.WaybillNo + "调用解车删除接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code +
                             "-------" + result.message + "------" + JsonConvert.SerializeObject(result));
            }
            catch (Exception ex)
            {
                Logger.Write("刪除数据发生异常:" + ex);
            }
            if (result != null)
            {
                if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    alreadyUpload.UploadResult = "刪除成功";
                    alreadyUpload.UploadTime = CoreTime.GetSystemTime;
                    alreadyUpload.UploadStatus = 2;
                    return true;
                }
                else
                {
                    alreadyUpload.UploadResult = result.message;
                    alreadyUpload.UploadTime = CoreTime.GetSystemTime;
                    alreadyUpload.UploadStatus = 4;
                    // msg is written only on failure, so on success the caller's value stays as it
                    // was passed in.
                    msg = result.message;
                    return false;
                }
            }
            else
            {
                // The null path sets its own fixed result text and message, which differ from the
                // network message used by the upload path.
                alreadyUpload.UploadResult = "接口异常|DELETE";
                alreadyUpload.UploadTime = CoreTime.GetSystemTime;
                alreadyUpload.UploadStatus = 4;
                msg = "解车删除接口异常";
                return false;
            }
        }
    }
}
