/*
 * Stand-in for the Aliyun OSS SDK (Aliyun.OSS, .Common, .Util, .Model): the members 036's
 * ossHelper calls, over plain HTTP against the endpoint the token service names (the server
 * stand-in). An object is PUT to {endpoint}/{bucket}/{key} with its metadata as headers, and the
 * reply body is the put result's ResponseStream; GET reads it back. A multipart upload keeps its
 * parts here and PUTs the joined object on completion. A failed request throws OssException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Aliyun.OSS.Common;
using Aliyun.OSS.Util;

namespace Aliyun.OSS
{
    public enum CallbackBodyType { Url, Json }

    public class ObjectMetadata
    {
        internal readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
        public void AddHeader(string name, string value) { Headers[name] = value; }
    }

    public class CallbackHeaderBuilder
    {
        private readonly string json;
        public CallbackHeaderBuilder(string callbackUrl, string callbackHost, string callbackBody, CallbackBodyType bodyType)
        {
            json = "{\"callbackUrl\":\"" + callbackUrl + "\",\"callbackHost\":\"" + callbackHost + "\",\"callbackBody\":\""
                + callbackBody.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\",\"callbackBodyType\":\""
                + (bodyType == CallbackBodyType.Json ? "application/json" : "application/x-www-form-urlencoded") + "\"}";
        }
        public string Build() { return Convert.ToBase64String(Encoding.UTF8.GetBytes(json)); }
    }

    public class CallbackVariableHeaderBuilder
    {
        private readonly List<string> vars = new List<string>();
        public CallbackVariableHeaderBuilder AddCallbackVariable(string key, string value)
        {
            vars.Add("\"" + key + "\":\"" + value + "\"");
            return this;
        }
        public string Build() { return Convert.ToBase64String(Encoding.UTF8.GetBytes("{" + string.Join(",", vars) + "}")); }
    }

    public class PutObjectRequest
    {
        public PutObjectRequest(string bucketName, string key, Stream content, ObjectMetadata metadata, bool useChunkedEncoding)
        {
            BucketName = bucketName; Key = key; Content = content; Metadata = metadata;
        }
        public string BucketName; public string Key; public Stream Content; public ObjectMetadata Metadata;
    }

    public class PutObjectResult
    {
        public Stream ResponseStream { get; internal set; }
    }

    public class StreamTransferProgressArgs : EventArgs
    {
        public long TotalBytes { get; internal set; }
        public long TransferredBytes { get; internal set; }
    }

    public class GetObjectRequest
    {
        public GetObjectRequest(string bucketName, string key) { BucketName = bucketName; Key = key; }
        public string BucketName; public string Key;
        public event EventHandler<StreamTransferProgressArgs> StreamTransferProgress;
        /// <summary>
        /// Raised once, after the whole object has been read, with transferred equal to total; the
        /// Aliyun SDK raises it repeatedly as the content stream is read.
        /// </summary>
        internal void Progress(long total) { StreamTransferProgress?.Invoke(this, new StreamTransferProgressArgs { TotalBytes = total, TransferredBytes = total }); }
    }

    public class OssObject
    {
        public Stream Content { get; internal set; }
    }

    public class InitiateMultipartUploadRequest
    {
        public InitiateMultipartUploadRequest(string bucketName, string key) { BucketName = bucketName; Key = key; }
        public string BucketName; public string Key;
    }

    public class InitiateMultipartUploadResult { public string UploadId { get; internal set; } }

    public class PartETag
    {
        public PartETag(int partNumber, string eTag) { PartNumber = partNumber; ETag = eTag; }
        public int PartNumber { get; private set; }
        public string ETag { get; private set; }
    }

    public class UploadPartRequest
    {
        public UploadPartRequest(string bucketName, string key, string uploadId) { UploadId = uploadId; }
        public string UploadId;
        public Stream InputStream { get; set; }
        public long PartSize { get; set; }
        public int PartNumber { get; set; }
    }

    public class UploadPartResult { public PartETag PartETag { get; internal set; } }

    public class ListPartsRequest
    {
        public ListPartsRequest(string bucketName, string key, string uploadId) { UploadId = uploadId; }
        public string UploadId;
    }

    public class Part
    {
        public int PartNumber { get; internal set; }
        public string ETag { get; internal set; }
        public long Size { get; internal set; }
    }

    public class ListPartsResult { public IEnumerable<Part> Parts { get; internal set; } }

    public class CompleteMultipartUploadRequest
    {
        public CompleteMultipartUploadRequest(string bucketName, string key, string uploadId)
        {
            BucketName = bucketName; Key = key; UploadId = uploadId;
        }
        public string BucketName; public string Key; public string UploadId;
        public IList<PartETag> PartETags { get; } = new List<PartETag>();
    }

    public class AbortMultipartUploadRequest
    {
        public AbortMultipartUploadRequest(string bucketName, string key, string uploadId) { UploadId = uploadId; }
        public string UploadId;
    }

    public class UploadObjectRequest
    {
        public UploadObjectRequest(string bucketName, string key, string uploadFile) { BucketName = bucketName; Key = key; UploadFile = uploadFile; }
        public string BucketName; public string Key; public string UploadFile;
        public long? PartSize { get; set; }
        public int ParallelThreadCount { get; set; }
        public string CheckpointDir { get; set; }
    }

    public class OssClient
    {
        private readonly string endpoint;
        private readonly string accessKeyId;
        private readonly string securityToken;
        private readonly Dictionary<string, SortedDictionary<int, byte[]>> uploads = new Dictionary<string, SortedDictionary<int, byte[]>>();

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret) : this(endpoint, accessKeyId, accessKeySecret, null) { }

        /// <summary>
        /// accessKeySecret is ignored, and requests carry only an x-oss-access-key-id header with
        /// no signature; the SDK signs each request with the secret in the Authorization header.
        /// </summary>
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            this.endpoint = endpoint.StartsWith("http") ? endpoint.TrimEnd('/') : "http://" + endpoint.TrimEnd('/');
            this.accessKeyId = accessKeyId;
            this.securityToken = securityToken;
        }

        private HttpWebResponse Send(string method, string bucket, string key, byte[] body, ObjectMetadata metadata)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(endpoint + "/" + bucket + "/" + Uri.EscapeDataString(key));
                request.Method = method;
                request.Headers["x-oss-access-key-id"] = accessKeyId ?? "";
                if (securityToken != null) request.Headers["x-oss-security-token"] = securityToken;
                if (metadata != null)
                    foreach (KeyValuePair<string, string> h in metadata.Headers)
                        if (h.Key == HttpHeaders.ContentType) request.ContentType = h.Value; else request.Headers[h.Key] = h.Value;
                if (body != null)
                    using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // ErrorCode, RequestId and HostId stay null here; the SDK fills them from the
                // service's error reply.
                throw new OssException(ex.Message, ex);
            }
        }

        private static byte[] ReadAll(Stream s)
        {
            using (MemoryStream m = new MemoryStream()) { s.CopyTo(m); return m.ToArray(); }
        }

        private static MemoryStream Body(HttpWebResponse response)
        {
            using (response) using (Stream s = response.GetResponseStream()) return new MemoryStream(ReadAll(s));
        }

        public PutObjectResult PutObject(PutObjectRequest request)
        {
            return new PutObjectResult { ResponseStream = Body(Send("PUT", request.BucketName, request.Key, ReadAll(request.Content), request.Metadata)) };
        }

        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload)
        {
            return new PutObjectResult { ResponseStream = Body(Send("PUT", bucketName, key, File.ReadAllBytes(fileToUpload), null)) };
        }

        public OssObject GetObject(string bucketName, string key)
        {
            return new OssObject { Content = Body(Send("GET", bucketName, key, null, null)) };
        }

        public OssObject GetObject(GetObjectRequest request)
        {
            OssObject o = GetObject(request.BucketName, request.Key);
            request.Progress(o.Content.Length);
            return o;
        }

        public InitiateMultipartUploadResult InitiateMultipartUpload(InitiateMultipartUploadRequest request)
        {
            // The upload id is a local GUID and the parts live in this client's memory, so only
            // the same OssClient instance can list, complete or abort the upload; in the SDK the
            // service issues the id and stores the parts.
            string id = Guid.NewGuid().ToString("N");
            uploads[id] = new SortedDictionary<int, byte[]>();
            return new InitiateMultipartUploadResult { UploadId = id };
        }

        public UploadPartResult UploadPart(UploadPartRequest request)
        {
            byte[] part = new byte[request.PartSize];
            int got = 0;
            while (got < part.Length)
            {
                int r = request.InputStream.Read(part, got, part.Length - got);
                if (r <= 0) break;
                got += r;
            }
            Array.Resize(ref part, got);
            uploads[request.UploadId][request.PartNumber] = part;
            // The ETag is just the part's length, not the service-issued ETag the SDK returns.
            return new UploadPartResult { PartETag = new PartETag(request.PartNumber, part.Length.ToString()) };
        }

        public ListPartsResult ListParts(ListPartsRequest request)
        {
            return new ListPartsResult
            {
                Parts = uploads[request.UploadId].Select(p => new Part { PartNumber = p.Key, ETag = p.Value.Length.ToString(), Size = p.Value.Length }).ToList()
            };
        }

        /// <summary>
        /// Returns nothing, where the SDK returns a CompleteMultipartUploadResult.
        /// </summary>
        public void CompleteMultipartUpload(CompleteMultipartUploadRequest request)
        {
            SortedDictionary<int, byte[]> parts = uploads[request.UploadId];
            byte[] whole = request.PartETags.SelectMany(t => parts[t.PartNumber]).ToArray();
            Send("PUT", request.BucketName, request.Key, whole, null).Close();
            uploads.Remove(request.UploadId);
        }

        public void AbortMultipartUpload(AbortMultipartUploadRequest request)
        {
            uploads.Remove(request.UploadId);
        }

        public void ResumableUploadObject(UploadObjectRequest request)
        {
            // PartSize, ParallelThreadCount and CheckpointDir are ignored: the file goes up in one
            // PUT with no checkpoint, whereas the SDK uploads in parts and can resume from
            // CheckpointDir.
            PutObject(request.BucketName, request.Key, request.UploadFile).ResponseStream.Dispose();
        }
    }
}

namespace Aliyun.OSS.Common
{
    public class OssException : Exception
    {
        public OssException(string message, Exception inner) : base(message, inner) { }
        public string ErrorCode { get; internal set; }
        public string RequestId { get; internal set; }
        public string HostId { get; internal set; }
    }
}

namespace Aliyun.OSS.Util
{
    public static class HttpHeaders
    {
        public const string ContentType = "Content-Type";
        public const string Callback = "x-oss-callback";
        public const string CallbackVar = "x-oss-callback-var";
    }
}

namespace Aliyun.OSS.Model
{
    /// <summary>Only imported by 036; the namespace holds the upload model types in the SDK.</summary>
    internal static class ModelNamespace { }
}
