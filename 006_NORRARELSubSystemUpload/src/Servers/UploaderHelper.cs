/*
 * Sends one batch as JSON to the batch-upload base URL, read once from configuration, joined with
 * the caller's action path.
 */
using System;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class UploaderHelper
    {
        static string _baseUrl = string.Empty;
        static UploaderHelper()
        {
            _baseUrl = ServiceConfigs.GetServiceElement("baseURLForUploadBatch")?.ServiceAddress;
        }

        /// <summary>
        /// Logs any exception and returns null, so callers must treat null as a failed batch.
        /// </summary>
        public static BodyResponse<BatchResult> Upload(string actionUrl, dynamic uploadData)
        {
            string url = $"{_baseUrl}{actionUrl}";
            BodyResponse<BatchResult> result = null;
            try
            {
                result = NetHelper.SendJsonDataForUpload<BodyResponse<BatchResult>>(url, uploadData, 10);
            }
            catch (Exception ex)
            {
                Logger.Write("上传数据发生异常:" + ex);
            }
            return result;
        }
    }
}
