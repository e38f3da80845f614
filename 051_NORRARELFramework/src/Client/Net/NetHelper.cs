/*
 * Every public call ends in Post, which sends the text and returns the answer text. The typed
 * methods serialize the object with Json.NET before the call and deserialize the answer into T
 * after it. The upload and search variants do the same work. Failures that bring no readable
 * answer body escape as WebException.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// JSON over HTTP: the body is posted as JSON (UTF-8) and the answer read back as JSON.
    /// An answer with an HTTP error status is read the same way when it carries a body.
    /// </summary>
    public static class NetHelper
    {
        /// <summary>
        /// 默认超时（秒）
        /// </summary>
        private const int DefaultTimeOutSeconds = 30;

        /// <summary>
        /// 上传数据
        /// </summary>
        public static T SendJsonDataForUpload<T>(string url, object data, int timeOutSeconds = DefaultTimeOutSeconds, IDictionary<string, string> headers = null)
        {
            // A null data object is sent as the JSON text null.
            return JsonConvert.DeserializeObject<T>(Post(url, JsonConvert.SerializeObject(data), timeOutSeconds, headers));
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        public static T SendJsonDataForSearch<T>(string url, object data, int timeOutSeconds = DefaultTimeOutSeconds, IDictionary<string, string> headers = null)
        {
            return JsonConvert.DeserializeObject<T>(Post(url, JsonConvert.SerializeObject(data), timeOutSeconds, headers));
        }

        /// <summary>
        /// 提交 JSON 文本，返回应答文本
        /// </summary>
        public static string PostJson(string url, string json, int timeOutSeconds)
        {
            return Post(url, json, timeOutSeconds, null);
        }

        private static string Post(string url, string json, int timeOutSeconds, IDictionary<string, string> headers)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            // Both the response timeout and the stream read/write timeout are in milliseconds: 30
            // s becomes 30000.
            request.Timeout = request.ReadWriteTimeout = timeOutSeconds * 1000;
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    // The indexer replaces a header of the same name; restricted headers such as
                    // Content-Type throw ArgumentException here.
                    request.Headers[header.Key] = header.Value;
                }
            }
            // A null json string posts an empty body instead of failing.
            byte[] body = Encoding.UTF8.GetBytes(json ?? "");
            // ContentLength is the UTF-8 byte count, so multibyte text makes it larger than
            // json.Length.
            request.ContentLength = body.Length;
            // The body must be fully written and the stream closed before GetResponse sends the
            // request.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            try
            {
                using (var response = request.GetResponse())
                {
                    return Read(response);
                }
            }
            catch (WebException ex) when (ex.Response != null && ex.Response.ContentLength != 0)
            {
                // HTTP error statuses such as 404 or 500 arrive as WebException with a Response.
                // When its body is not declared empty (ContentLength is -1 when unknown), it is
                // returned like a normal answer. Timeouts and connection failures carry no
                // Response and are rethrown.
                using (ex.Response)
                {
                    return Read(ex.Response);
                }
            }
        }

        internal static string Read(WebResponse response)
        {
            // Always decodes as UTF-8, regardless of any charset the server declares.
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
