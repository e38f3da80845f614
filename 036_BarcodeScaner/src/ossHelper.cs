/*
 * Fetches temporary storage credentials from an HTTP service and uses them to upload parcel photos
 * to Aliyun OSS with a server callback that carries waybill details. ossAuthorizeToken posts the
 * request, parses the JSON reply through respData, copies the fields into GlobalInfo and builds
 * the shared OssClient. Every other instance method uses that client, so a successful
 * ossAuthorizeToken call must come first. uploadCallback builds the callback headers with
 * BuildCallbackMetadata, puts the file, and parses the callback reply through GetCallbackResponse
 * and recvData. The remaining methods are console-reporting sample routines for simple, multipart
 * and resumable uploads and for downloads against the bucketName constant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Aliyun.OSS;
using Aliyun.OSS.Common;
using Aliyun.OSS.Util;
using System.IO;
using Aliyun.OSS.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using AuxiliaryHandler;
using BarcodeScaner;
using AuxiliaryPlugin;

namespace BarcodeScaner
{
    /// <summary>
    /// Holds the fields of the credential service's JSON reply: a top-level code and message and,
    /// nested under data, the session name, endpoint, bucket, temporary key id, secret, token and
    /// expiry. Fields absent from the reply stay null.
    /// </summary>
    public class respData
    {
        public string code;
        public string message ;
        public string sessionName;
        public string endPoint;
        public string bucketName ;
        public string accessKeyId ;
        public  string secretAccessKey  ;
        public string securityToken ;
        public string expirationTime;

        /// <summary>
        /// Raw reply text, kept next to the parsed fields.
        /// </summary>
        public string _respString;
        public respData(string respstring)
        {
            _respString = respstring;
            // The cast assumes the reply is a JSON object; any other JSON shape throws here, and
            // the catch in ossAuthorizeToken logs it.
            JObject jsonObj = (JObject)JsonConvert.DeserializeObject(respstring);
            // Each field is read only if its key name occurs somewhere in the raw text. This is a
            // substring test, not a check on the JSON structure; a key that is missing entirely
            // leaves its member null.
            if (respstring.Contains("code"))
            {
                code = jsonObj["code"].ToString();
            }

            if (respstring.Contains("message"))
            {
                message = jsonObj["message"].ToString();
            }

            // The credential fields sit inside a nested data object and are looked for only when
            // the text mentions data.
            if (respstring.Contains("data"))
            {
                if (respstring.Contains("sessionName"))
                {
                    sessionName = jsonObj["data"]["sessionName"].ToString();
                }
                if (respstring.Contains("endPoint"))
                {
                    endPoint = jsonObj["data"]["endPoint"].ToString();
                }
                if (respstring.Contains("bucketName"))
                {
                    bucketName = jsonObj["data"]["bucketName"].ToString();
                }
                if (respstring.Contains("accessKeyId"))
                {
                    accessKeyId = jsonObj["data"]["accessKeyId"].ToString();
                }
                if (respstring.Contains("secretAccessKey"))
                {
                    secretAccessKey = jsonObj["data"]["secretAccessKey"].ToString();
                }
                if (respstring.Contains("securityToken"))
                {
                    securityToken = jsonObj["data"]["securityToken"].ToString();
                }
                if (respstring.Contains("expirationTime"))
                {
                    expirationTime = jsonObj["data"]["expirationTime"].ToString();
                }

            }

        }
    }

    /// <summary>
    /// Parsed reply from the OSS upload callback. Only the top-level status is kept, as text, and
    /// it stays null when the reply does not mention status.
    /// </summary>
    public class recvData
    {
        public string status;
        public string _respString;
        public recvData(string respstring)
        {
            _respString = respstring;

            JObject jsonObj = (JObject)JsonConvert.DeserializeObject(respstring);

            if (respstring.Contains("status"))
            {
                status = jsonObj["status"].ToString();
            }
        }
    }


    public class ossHelper
    {
        private const string bucketName = "xxx";
        private const string objectName = "xxx";

        /// <summary>
        /// Last parsed credential reply, replaced on each successful ossAuthorizeToken call.
        /// </summary>
        public respData resp;
        /// <summary>
        /// Last parsed callback reply, replaced on each uploadCallback that gets past the put.
        /// </summary>
        public recvData recv;

        /// <summary>
        /// Get sts token from keyid secrectid and so on
        /// </summary>
        public string ossAuthorizeToken(string url, string sendStr)
        {
            // Returns the raw reply body. It returns an empty string when the request fails or the
            // status is not 200; failures are only logged, never rethrown.
            string respstring = "";
            try
            {

                // Posts sendStr to url as a UTF-8 body with a JSON content type.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";

                using (System.IO.Stream reqstream = request.GetRequestStream())
                {
                    byte[] bytesPost = Encoding.UTF8.GetBytes(sendStr);
                    reqstream.Write(bytesPost, 0, bytesPost.Length);
                }
                var responser = (HttpWebResponse)request.GetResponse();
                // Only a 200 reply is read. GetResponse throws WebException for error statuses,
                // and the catch below logs it.
                if (responser.StatusCode == HttpStatusCode.OK)
                {
                    using (System.IO.Stream resstream = responser.GetResponseStream())
                    {
                        using (var streamReader = new StreamReader(resstream, Encoding.UTF8))
                        {
                            respstring = streamReader.ReadToEnd();
                        }
                    }
                    if (!string.IsNullOrEmpty(respstring))
                    {
                        resp = new respData(respstring);
                        // The credentials are copied into GlobalInfo so that uploadCallback can
                        // check sessionName and read the bucket name. An empty body skips this
                        // block and leaves the previous values in place.
                        GlobalInfo.sessionName = resp.sessionName;
                        GlobalInfo.endPoint = resp.endPoint;

                        GlobalInfo.bucketName = resp.bucketName;

                        GlobalInfo.accessKeyId = resp.accessKeyId;

                        GlobalInfo.secretAccessKey = resp.secretAccessKey;
                        GlobalInfo.securityToken = resp.securityToken;
                        GlobalInfo.expirationTime = resp.expirationTime;

                        // The client is built from the temporary key id, secret and security
                        // token. The client field is assigned only here, so every upload and
                        // download method depends on an earlier successful call.
                        client = new OssClient(GlobalInfo.endPoint, GlobalInfo.accessKeyId, GlobalInfo.secretAccessKey, GlobalInfo.securityToken);

                        // The raw body, the secret and the token are passed as fixed *** strings,
                        // so only the other fields are written to the log.
                        AuxiliaryPlugin.LogSystem.Log.InfoFormat("[NORRAREL]ossAuthorizeToken,resp is:{0};code is:{1},message is:{2},sessionNmae is:{3},endPoint is:{4},bucketName is:{5},accessKeyId is:{6},secretAccessKey is:{7},securityToken is:{8},expirationTime is:{9}"
                                                                , "***", resp.code, resp.message, resp.sessionName, resp.endPoint, resp.bucketName, resp.accessKeyId, "***", "***", resp.expirationTime);
                    }
                }
            }
            catch (Exception ex)
            {
                AuxiliaryPlugin.LogSystem.Log.Error(ex);
            }

            return respstring;
        }

        private string callbackUrl = "http://oss-demo.aliyuncs.com:23450";
        /// <summary>
        /// Replaced with the JSON template in uploadCallback before it is ever passed to
        /// BuildCallbackMetadata.
        /// </summary>
        private string callbackBody = "bucket=${bucket}&object=${object}&etag=${etag}&size=${size}&mimeType=${mimeType}" +
                                      "&my_var1=${x:var1}&my_var2=${x:var2}";
        /// <summary>
        /// Shared client, set only by ossAuthorizeToken and used by every transfer method except
        /// GetObjectProgress.
        /// </summary>
        private OssClient client;
        /// <summary>
        ///call when upload img ok 
        /// </summary>
        /// <param name="uploaddata"></param>
        /// <param name="localFilename"></param>
        public void uploadCallback(string url, uploadStruct uploadData, string localFilename)
        {
            // Does nothing until ossAuthorizeToken has stored a session name. Only OssException is
            // caught, so a missing local file or other I/O errors escape to the caller.
            try
            {
                if (GlobalInfo.sessionName != null)
                {
                    // JSON template for the callback body. OSS fills the ${...} system variables;
                    // the ${x:...} values come from the custom-variable header built in
                    // BuildCallbackMetadata, so the x: names in both places must match.
                    callbackBody = @"{\""bucket\"":${bucket}"
                                  + @",\""object\"":${object}"
                                  + @",\""mimeType\"":${mimeType}"
                                  + @",\""size\"":${size}"
                                  + @",\""etag\"":${etag}"
                                  + @",\""waybillNo\"":${x:waybillNo}"
                                  + @",\""opOrgCode\"":${x:opOrgCode}"
                                  + @",\""opCode\"":${x:opCode}"
                                  + @",\""snNumber\"":${x:snNumber}"
                                  + @",\""imgSource\"":${x:imgSource}"
                                  + @"}";

                    string recvstring = "";


                    // url is the address OSS calls back after it stores the object. Its host is
                    // also derived from it.
                    var metadata = BuildCallbackMetadata(url, uploadData, callbackBody);

                    int index = localFilename.LastIndexOf(@"\");
                    // The name is the millisecond timestamp followed by the waybill number, op
                    // code and org code. Those values are appended as plain text after the
                    // timestamp is formatted.
                    string objectName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + uploadData.waybillNo + uploadData.opCode + uploadData.opOrgCode;
                    using (var fs = System.IO.File.Open(localFilename, FileMode.Open))
                    {
                        // The object goes to the bucket named by the credential service, not to
                        // the bucketName constant used by the sample methods.
                        var putObjectRequest = new PutObjectRequest(GlobalInfo.bucketName, objectName, fs, metadata, true);
                        var putObjectRestlt = client.PutObject(putObjectRequest);

                        // Because a callback is set, the put result's response stream carries the
                        // callback server's reply. That reply is read here and parsed for its
                        // status.
                        recvstring = ossHelper.GetCallbackResponse(putObjectRestlt);


                        recv = new recvData(recvstring);
                    }

                    AuxiliaryPlugin.LogSystem.Log.InfoFormat("Put object:{0} succeeded, callback response content:{1}", objectName, recvstring);
                }
            }
            catch (OssException ex)
            {
                AuxiliaryPlugin.LogSystem.Log.Error(ex);
            }
        }

        public static string getHost(string url)
        {
            string host = "";
            string httpTag = "http://";
            try
            {
                int startIndex = url.IndexOf(httpTag);
                if (startIndex == -1)
                {
                    return host;
                }
                int endIndex;
                string hostUrl = url.Substring(startIndex + httpTag.Length);
                endIndex = hostUrl.IndexOf(@":");
                if (endIndex == -1)
                {
                    return host;
                }
                host = hostUrl.Remove(endIndex);

            }
            catch (Exception ex)
            {
                AuxiliaryPlugin.LogSystem.Log.ErrorFormat("Gethost error and ex is {0}", ex);
            }
            return host;
        }


        public static ObjectMetadata BuildCallbackMetadata(string callbackUrl, uploadStruct uploadData, string callbackBody)
        {
            // Builds the callback header from the URL, its host and the body template, and builds
            // the custom-variable header from the upload's waybill fields. Both headers go into
            // the metadata with a JPEG content type, so every upload on this path is labelled
            // image/jpeg.
            var callback = new CallbackHeaderBuilder(callbackUrl, getHost(callbackUrl), callbackBody, CallbackBodyType.Url)
                .Build();

            var callbackVar = new CallbackVariableHeaderBuilder()
                .AddCallbackVariable("x:waybillNo", uploadData.waybillNo)
                .AddCallbackVariable("x:opOrgCode", uploadData.opOrgCode)
                .AddCallbackVariable("x:opCode", uploadData.opCode)
                .AddCallbackVariable("x:snNumber", uploadData.snNumber)
                .AddCallbackVariable("x:imgSource", uploadData.imgSource)
                .Build();

            var metadata = new ObjectMetadata();
            metadata.AddHeader(HttpHeaders.Callback, callback);
            metadata.AddHeader(HttpHeaders.CallbackVar, callbackVar);
            metadata.AddHeader(HttpHeaders.ContentType, "image/jpeg");

            return metadata;
        }

        public static string GetCallbackResponse(PutObjectResult putObjectResult)
        {
            // Reads the whole reply in chunks of at most 4096 bytes and decodes it with the
            // system's default code page. The response stream is disposed here, so it cannot be
            // read again.
            string body = null;
            using (var stream = putObjectResult.ResponseStream)
            using (var ms = new MemoryStream())
            {
                var data = new byte[4096];
                int readBytes;
                while ((readBytes = stream.Read(data, 0, data.Length)) > 0)
                {
                    ms.Write(data, 0, readBytes);
                }
                body = System.Text.Encoding.Default.GetString(ms.ToArray());
            }

            return body;
        }

        /// <summary>
        /// 简单文件上传
        /// 适合小文件上传，此方法不提供上传进度回调值
        /// </summary>
        public void Simple_Up(string objectName, string localFilename)
        {
            // Uploads the whole file in one request to the bucketName constant. Success or the
            // exception message is printed to the console; nothing is returned or rethrown.
            try
            {
                client.PutObject(ossHelper.bucketName, objectName, localFilename);
                Console.WriteLine("Put object succeeded");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Put object failed, {0}", ex.Message);
            }
        }


        /// <summary>
        /// 分片上传
        /// 分片上传完成后（InitUpload，upLoadPart，CompleteUpload），如果不调用CompleteUpload接口，
        /// OSS不会主动去删除碎片，分片碎片会一直占用用户空间，所以对于异常或者取消的上传，
        /// 需要调用AbortMultipartUpload接口删除已上传的碎片.
        /// </summary>
        public void Multipar_tUp(string objectName, string localFilename)
        {
            // Runs the multipart phases in order: initiate, upload the parts, list them, then
            // complete. Every phase is keyed by the uploadId from the first phase, and each phase
            // rethrows its failure to the caller.
            string uploadId = "";
            try
            {
                var initUploadRequest = new InitiateMultipartUploadRequest(ossHelper.bucketName, objectName);
                var initUploadResult = client.InitiateMultipartUpload(initUploadRequest);
                uploadId = initUploadResult.UploadId;
                Console.WriteLine("Init multi part upload succeeded");
                Console.WriteLine("Upload Id:{0}", initUploadResult.UploadId);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Each part is 1 MiB, that is 1,048,576 bytes.
            int partSize = 1 * 1024 * 1024;
            var fi = new FileInfo(localFilename);
            var fileSize = fi.Length;

            // The part count rounds up. A 2,621,440-byte file gives 2 full parts plus a remainder,
            // so 3. An empty file gives 0 parts, so nothing is uploaded and completion is
            // requested with an empty list.
            var partCount = fileSize / partSize;
            if (fileSize % partSize != 0)
            {
                partCount++;
            }
            var partETags = new List<PartETag>();
            try
            {
                using (var fs = File.Open(localFilename, FileMode.Open))
                {
                    for (var i = 0; i < partCount; i++)
                    {
                        // Each part seeks the one open stream to its own offset. The last part's
                        // size is whatever remains, which is 524,288 bytes in the example above.
                        var skipBytes = (long)partSize * i;
                        fs.Seek(skipBytes, SeekOrigin.Begin);
                        var size = (partSize < fileSize - skipBytes) ? partSize : (fileSize - skipBytes);
                        // Part numbers start at 1. The returned ETags are collected in order
                        // because the completion step needs them.
                        var uploadPartRequest = new UploadPartRequest(ossHelper.bucketName, objectName, uploadId)
                        {
                            InputStream = fs,
                            PartSize = size,
                            PartNumber = i + 1,
                        };

                        var uploadPartResult = client.UploadPart(uploadPartRequest);
                        partETags.Add(uploadPartResult.PartETag);
                        Console.WriteLine("finish {0}/{1}", partETags.Count, partCount);
                    }
                    Console.WriteLine("Put multi part upload succeeded");
                }
            }
            catch (Exception ex)
            {
                try
                {
                    client.AbortMultipartUpload(new AbortMultipartUploadRequest(ossHelper.bucketName, objectName, uploadId));
                }
                catch (Exception abortEx)
                {
                    Console.WriteLine("Abort multi part upload failed, {0}", abortEx.Message);
                }
                throw ex;
            }

            // List used parts.
            try
            {
                // Listing the uploaded parts only prints them. Completion uses the collected
                // ETags, not this list.
                var listPartsRequest = new ListPartsRequest(ossHelper.bucketName, objectName, uploadId);
                var listPartsResult = client.ListParts(listPartsRequest);

                Console.WriteLine("List parts succeeded");
                var parts = listPartsResult.Parts;
                foreach (var part in parts)
                {
                    Console.WriteLine("partNumber: {0}, ETag: {1}, Size: {2}", part.PartNumber, part.ETag, part.Size);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Complete uploading object parts.
            try
            {
                // Completion joins the parts into the final object using the recorded ETags.
                var completeMultipartUploadRequest = new CompleteMultipartUploadRequest(ossHelper.bucketName, objectName, uploadId);
                foreach (var partETag in partETags)
                {
                    completeMultipartUploadRequest.PartETags.Add(partETag);
                }
                client.CompleteMultipartUpload(completeMultipartUploadRequest);
                Console.WriteLine("complete multi part succeeded");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 断点续传上传
        /// resumableUploadObject提供了CheckPoint功能，如果上传过程出现异常，或者网络不稳定，
        /// 您只需要重试resumableUploadObject接口即可,上传会接着之前的上传点继续.
        /// 与MultipartUpload一样，调用resumableUploadObject接口如果存在未完成的上传任务，可通过调用AbortMultipartUpload接口取消.
        /// </summary>
        public void chkin_Up(string objectName, string localFilename, string checkpointDir)
        {
            try
            {
                // Uploads in 1 MiB parts on up to 10 threads and records progress in
                // checkpointDir. Calling again with the same arguments after a failure continues
                // from the last recorded point. Errors are printed, not rethrown.
                var uploadObjectRequest = new UploadObjectRequest(ossHelper.bucketName, objectName, localFilename)
                {
                    PartSize = 1 * 1024 * 1024,
                    ParallelThreadCount = 10,
                    CheckpointDir = checkpointDir,
                };

                client.ResumableUploadObject(uploadObjectRequest);
                Console.WriteLine("Resumable upload object:{0} succeeded", objectName);
            }
            catch (OssException ex)
            {
                Console.WriteLine("Failed with error code: {0}; Error info: {1}. \nRequestID:{2}\tHostID:{3}",
                    ex.ErrorCode, ex.Message, ex.RequestId, ex.HostId);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed with error info: {0}", ex.Message);
            }

        }



        /// <summary>
        /// 流式下载
        /// </summary>
        public void Stream_Down(string objectName, string downloadFilename)
        {
            try
            {
                // Copies the object's content stream to downloadFilename in 1,024-byte chunks
                // until Read returns 0. Errors are printed, not rethrown.
                var obj = client.GetObject(ossHelper.bucketName, objectName);
                using (var requestStream = obj.Content)
                {
                    byte[] buf = new byte[1024];
                    using (var fs = File.Open(downloadFilename, FileMode.Create))
                    {
                        var len = 0;
                        // 通过输入流将文件的内容读取到文件或者内存中。
                        while ((len = requestStream.Read(buf, 0, 1024)) != 0)
                        {
                            fs.Write(buf, 0, len);
                        }
                    }
                }
                Console.WriteLine("Get object succeeded");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Get object failed. {0}", ex.Message);
            }
        }


        public void DownPBar()
        {

        }

        /// <summary>
        /// Download object with progress
        /// </summary>
        public static void GetObjectProgress()
        {

            var endpoint = "<yourEndpoint>";
            var accessKeyId = "<yourAccessKeyId>";
            var accessKeySecret = "<yourAccessKeySecret>";
            var bucketName = "<yourBucketName>";
            var objectName = "<yourObjectName>";
            // Builds its own client from these local values instead of using the shared one, so it
            // does not depend on ossAuthorizeToken.
            var client = new OssClient(endpoint, accessKeyId, accessKeySecret);

            try
            {
                var getObjectRequest = new GetObjectRequest(bucketName, objectName);
                // Progress is reported through the StreamTransferProgress event while the content
                // stream is read.
                getObjectRequest.StreamTransferProgress += streamProgressCallback;
                var ossObject = client.GetObject(getObjectRequest);

                using (var requestStream = ossObject.Content)
                {
                    byte[] buffer = new byte[1024 * 1024];
                    var bytesRead = 0;
                    // Data is read into the buffer and discarded. The loop only drives the
                    // transfer until Read returns 0.
                    do
                    {
                        bytesRead = requestStream.Read(buffer, 0, buffer.Length);
                    }
                    while (bytesRead > 0);
                }

                Console.WriteLine("Get object:{0} succeeded", objectName);
            }
            catch (OssException ex)
            {
                Console.WriteLine("Failed with error code: {0}; Error info: {1}. \nRequestID:{2}\tHostID:{3}",
                    ex.ErrorCode, ex.Message, ex.RequestId, ex.HostId);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed with error info: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Prints transfer progress. The percentage uses integer arithmetic, so 512 of 2,048 bytes
        /// prints 25.
        /// </summary>
        private static void streamProgressCallback(object sender, StreamTransferProgressArgs args)
        {
            Console.WriteLine("ProgressCallback - Progress: {0}%, TotalBytes:{1}, TransferredBytes:{2} ",
                              args.TransferredBytes * 100 / args.TotalBytes, args.TotalBytes, args.TransferredBytes);
        }

    }
}
