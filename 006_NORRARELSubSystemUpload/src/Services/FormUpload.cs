/*
 * Posts form fields and files as multipart/form-data; a FileParameter becomes a file part with its
 * name and content type, every other value a text part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Services
{
    /// <summary>
    /// Builds the whole multipart body in memory, then sends it in one synchronous POST.
    /// </summary>
    public static class FormUpload
    {
        public static HttpWebResponse MultipartFormDataPost(string postUrl, string userAgent, Dictionary<string, object> postParameters)
        {
            // The boundary ends in a new GUID in N format (32 hex digits), so it is unlikely to
            // appear inside any part.
            string boundary = "----------" + Guid.NewGuid().ToString("N");
            byte[] formData = GetMultipartFormData(postParameters, boundary);
            var request = (HttpWebRequest)WebRequest.Create(postUrl);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            request.UserAgent = userAgent;
            // The length can be set up front because the full body is built before the request
            // opens.
            request.ContentLength = formData.Length;
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(formData, 0, formData.Length);
            }
            // HttpWebRequest.GetResponse throws a WebException for error status codes. The caller
            // owns the returned response and must dispose it.
            return (HttpWebResponse)request.GetResponse();
        }

        private static byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
        {
            var encoding = Encoding.UTF8;
            using (var formDataStream = new MemoryStream())
            {
                foreach (var param in postParameters)
                {
                    var file = param.Value as FileParameter;
                    // A file part names the file after the key when FileName is null and defaults
                    // to application/octet-stream. A string or null value is written as-is, with
                    // null giving empty text; any other value is written as JSON, so 5 becomes 5
                    // and a list becomes a JSON array.
                    string header = file != null
                        ? string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n",
                            boundary, param.Key, file.FileName ?? param.Key, file.ContentType ?? "application/octet-stream")
                        : string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}", boundary, param.Key,
                            param.Value is string || param.Value == null ? param.Value : Newtonsoft.Json.JsonConvert.SerializeObject(param.Value));
                    byte[] headerBytes = encoding.GetBytes(header);
                    formDataStream.Write(headerBytes, 0, headerBytes.Length);
                    if (file != null)
                    {
                        formDataStream.Write(file.File, 0, file.File.Length);
                    }
                    // The CRLF closes each part's content before the next boundary line.
                    formDataStream.Write(encoding.GetBytes("\r\n"), 0, 2);
                }
                // The closing boundary carries a trailing -- to end the body.
                byte[] footer = encoding.GetBytes("--" + boundary + "--\r\n");
                formDataStream.Write(footer, 0, footer.Length);
                return formDataStream.ToArray();
            }
        }
    }

    public static class ZipHelper
    {
        /// <summary>
        /// 删除文件，失败时只记日志
        /// </summary>
        public static void SafeDeleteFile(string filePath)
        {
            // An empty path or a missing file is a no-op. Any error from the delete is logged and
            // not rethrown.
            try
            {
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(ex);
            }
        }
    }
}
