/*
 * Sends each combined arrival-and-unloading record to the server's /op/arriveAndSolution endpoint
 * and writes the outcome back onto the record itself. A record is either uploaded or, with its
 * AuxOpCode set to DELETE, deleted. Both methods use the static base address, which is read once
 * from service configuration. Each call is timed with a stopwatch, and the elapsed milliseconds
 * and the serialized response are logged. UploadStatus, UploadResult and UploadTime are then set,
 * so callers read results from the same objects they passed in.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
namespace NORRAREL.SubSystem.ArriveAndSolution
{
    public class ArriveAndSolutionService
    {

        /// <summary>
        /// Set once in the static constructor. If the configuration has no baseURLForUpload
        /// element, the null-conditional leaves it null, and the concatenation below then yields
        /// only the relative path.
        /// </summary>
        private static readonly string baseURLForUpload; // Mobile单据服务器地址

        static ArriveAndSolutionService()
        {
            // Mobile单据服务器地址
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }

        /// <summary>
        /// 调用到解合一上传接口。
        /// </summary>
        /// <param name="soluInfos"></param>
        /// <returns>返回回传后的解车信息</returns>
        public static IList<StartCarInfo> UploadArriveAndSolutionInfos(IList<StartCarInfo> soluInfos)
        {
            // Each record gets its own request, so one failed record does not stop the rest of the
            // list.
            foreach (StartCarInfo m in soluInfos)
            {
                BodyResponse<IList<string>> response = null;
                // Any exception leaves response null. The null branch below therefore still runs
                // after the catch and sets the same failure values again.
                try
                {
                    System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
                    watch.Start();
                    response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(ArriveAndSolutionService.baseURLForUpload + "/op/arriveAndSolution", m, 10, null);
                    watch.Stop();
                    Logger.Write("单号为：" + m.WaybillNo + "调用到解合一上传接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + response.code + "-------" + response.message + "------" + Newtonsoft.Json.JsonConvert.SerializeObject(response));
                }
                catch (Exception ex)
                {
                    Logger.Write("上传到解合一数据发生异常:" + ex);
                    m.UploadStatus = 4;
                    m.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    m.UploadTime = NORRAREL.Framework.Client.CoreManager.CoreTime.GetSystemTime;
                }
                //响应结果
                if (null != response)
                {
                    // Only the server success code gives status 2. Any other code gives status 4
                    // and keeps the server's message as the result text.
                    if (response.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        m.UploadStatus = 2;
                        m.UploadResult = "上传成功";
                        m.UploadTime = NORRAREL.Framework.Client.CoreManager.CoreTime.GetSystemTime;
                    }
                    else
                    {
                        m.UploadStatus = 4;
                        m.UploadResult = response.message;
                        m.UploadTime = NORRAREL.Framework.Client.CoreManager.CoreTime.GetSystemTime;

                    }
                }
                else
                {
                    // No response at all is handled like an exception, with the same
                    // network-failure message.
                    m.UploadStatus = 4;
                    m.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    m.UploadTime = NORRAREL.Framework.Client.CoreManager.CoreTime.GetSystemTime;

                }
            }
            // The same list instance is returned, with each record now carrying its own status,
            // result and time.
            return soluInfos;
        }

        /// <summary>
        /// 删除解合一运单
        /// </summary>
        /// <param name="alreadyUpload"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool DeleteArriveAndSolutionInfo(StartCarInfo alreadyUpload, ref string msg)
        {
            // The delete uses the same endpoint as the upload; only this op code tells them apart.
            // The change stays on the caller's object.
            alreadyUpload.AuxOpCode = "DELETE";
            BodyResponse<IList<string>> response = null;
            try
            {
                System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
                watch.Start();
                response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/arriveAndSolution", alreadyUpload, 10, null);
                watch.Stop();
                Logger.Write("单号为：" + alreadyUpload.WaybillNo + "调用到解合一删除接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + response.code + "-------" + response.message + "------" + Newtonsoft.Json.JsonConvert.SerializeObject(response));
            }
            catch (Exception ex)
            {
                // Unlike the upload, this path only logs; the status is set by the null-response
                // branch below.
                Logger.Write("刪除数据发生异常:" + ex);
            }
            if (null != response)
            {
                if (response.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    // A successful delete reuses status 2, so only the result text tells a delete
                    // from an upload.
                    alreadyUpload.UploadResult = "刪除成功";
                    alreadyUpload.UploadTime = NORRAREL.Framework.Client.CoreManager.CoreTime.GetSystemTime;
                    alreadyUpload.UploadStatus = 2;
                    return true;

                }
                else
                {
                    // msg is written only on failure, so on success the caller's value is left as
                    // it was.
                    alreadyUpload.UploadResult = response.message;
                    alreadyUpload.UploadTime = NORRAREL.Framework.Client.CoreManager.CoreTime.GetSystemTime;
                    alreadyUpload.UploadStatus = 4;
                    msg = response.message;
                    return false;

                }
            }
            else
            {
                // The DELETE marker in the result text separates a failed delete from a failed
                // upload in the stored record.
                alreadyUpload.UploadResult = "接口异常|DELETE";
                alreadyUpload.UploadTime = NORRAREL.Framework.Client.CoreManager.CoreTime.GetSystemTime;
                alreadyUpload.UploadStatus = 4;
                msg = "到解合一删除接口异常";
                return false;


            }
        }
    }
}
