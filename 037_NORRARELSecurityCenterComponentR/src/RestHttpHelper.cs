/*
 * Posts JSON to a REST endpoint with signed headers and an encrypted body, then decrypts the
 * reply. The typed SendPost overloads serialize an object with camelCase names and nulls omitted,
 * call the string SendPost, and deserialize the decrypted reply with the same settings. The string
 * overload adds nonce, timestamp, checksum, digest and optional access-token headers from
 * ShaHelper. It wraps the DES-encrypted JSON in a BodyRequest, reads the response as text and
 * decrypts it with DesHelper. Execute runs a shell command and is called here when writing the
 * request body fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace NORRAREL.SecurityCenter.Component.RestClientProvider
{
    public class RestHttpHelper
    {
        public static T SendPost<T>(
            object postData,
            string address
        )
        {
            JsonSerializerSettings jsonSetting = new JsonSerializerSettings();
            jsonSetting.NullValueHandling = NullValueHandling.Ignore;
            jsonSetting.ContractResolver = new CamelCasePropertyNamesContractResolver();

            // A null postData sends no request and returns default(T), for example null for
            // reference types.
            if (postData != null)
            {
                var res = SendPost(JsonConvert.SerializeObject(postData, Formatting.None, jsonSetting), address);
                return JsonConvert.DeserializeObject<T>(res, jsonSetting);
            }
            return default(T);
        }

        public static string SendPost(string json, string address)
        {
            // Sends without an access-token header.
            return SendPost(json, address, null);
        }

        public static T SendPost<T>(
            object postData,
            string address,
            string accessToken
        )
        {

            JsonSerializerSettings jsonSetting = new JsonSerializerSettings();
            jsonSetting.NullValueHandling = NullValueHandling.Ignore;
            jsonSetting.ContractResolver = new CamelCasePropertyNamesContractResolver();

            if (postData != null)
            {
                var res = SendPost(JsonConvert.SerializeObject(postData,Formatting.None, jsonSetting), address, accessToken);
                return JsonConvert.DeserializeObject<T>(res, jsonSetting);
            }
            return default(T);
        }

        public static string SendPost(string json, string address, string accessToken)
        {
            Stream streamReceive = null;
            StreamReader streamReader = null;
            HttpWebResponse myResponse = null;
            HttpWebRequest myRequest = null;
            string outputResult = null;
            string requestResult = null;


            // One timestamp feeds both curTime and checkSum so that the two headers agree.
            DateTime nowtime = DateTime.Now;

            // 设置 Head
            string nonce;
            try
            {
                // The nonce is derived from the current date, so every request made on the same
                // day carries the same nonce.
                nonce = ShaHelper.GetNonce();

                myRequest = (HttpWebRequest)WebRequest.Create(address);
                myRequest.Headers.Add("nonce", nonce);
                myRequest.Headers.Add("curTime", ShaHelper.GetTimeStamp(nowtime));
                // The checksum is the lowercase SHA-1 hex of the app secret, nonce and curTime,
                // joined in that order.
                myRequest.Headers.Add("checkSum", ShaHelper.GetcheckSum(false, nowtime, nonce));
                if (!string.IsNullOrEmpty(json))
                {
                    string requestData = json;
                    // The digest is the lowercase MD5 hex of the plain JSON, taken before
                    // encryption; it is left out for empty JSON.
                    myRequest.Headers.Add("digest", ShaHelper.GetRemark(requestData));
                }
                if(!string.IsNullOrEmpty(accessToken))
                {
                    myRequest.Headers.Add("accessToken", accessToken);
                }

            }
            catch (Exception ex)
            {
                // Header failures are rethrown with the original as inner exception, so past this
                // point myRequest is always set.
                throw new Exception("HTTP通讯拼接HEAD错误,错误原因:" + ex.Message, ex);
            }

            myRequest.AllowAutoRedirect = true;
            // Timeout is in milliseconds: 60000 is 60 seconds.
            myRequest.Timeout = 60000;
            myRequest.Method = "POST";
            myRequest.ContentType = "application/json; charset=UTF-8;";
            myRequest.Accept = "image/gif, image/x-xbitmap, image/jpeg, image/pjpeg, application/x-shockwave-flash, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
            myRequest.UserAgent = @"Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";

            try
            {
                //POST提交
                if (!string.IsNullOrEmpty(json))
                {
                    // For empty JSON no body or ContentLength is set, and the POST goes out
                    // without content.
                    var strBody = new BodyRequest();
                    // The wire body is {"secret": Base64 ciphertext of the JSON}, serialized with
                    // default settings so that the JsonProperty name applies.
                    strBody.secret = DesHelper.DesEncode(json); // 请求特殊加密返回服务端
                    var sendBuff =
                        System.Text.Encoding.GetEncoding("UTF-8")
                            .GetBytes(JsonConvert.SerializeObject(strBody));
                    myRequest.ContentLength = sendBuff.Length;
                    if (myRequest.ContentLength > 0)
                    {
                        using (var reqStream = myRequest.GetRequestStream())
                        {
                            reqStream.Write(sendBuff, 0, sendBuff.Length);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while writing the body runs netsh winsock reset, waiting up to 10
                // seconds, and then throws a generic network error with no inner exception.
                Execute("netsh winsock reset");
                throw new Exception("您的网络异常，请重新登录尊者或者重新启动电脑。", null);
            }

            try
            {
                myResponse = (HttpWebResponse)myRequest.GetResponse();
                // Only status 200 is read; any other status becomes an exception that the catch
                // below wraps.
                if (myResponse.StatusCode == HttpStatusCode.OK)
                {
                    using (streamReceive = myResponse.GetResponseStream())
                    {
                        if (streamReceive != null)
                        {
                            streamReader = new StreamReader(streamReceive, Encoding.GetEncoding("UTF-8"));
                        }
                        if (streamReader != null)
                        {
                            outputResult = streamReader.ReadToEnd();
                        }
                    }
                }
                else
                {
                    throw new Exception("连接服务器失败,失败状态：" + myResponse.StatusCode);
                }
            }
            catch (Exception ex)
            {
                // The response is closed here because this path throws before the later finally
                // block is reached.
                if (myResponse != null)
                {
                    myResponse.Close();
                }
                throw new Exception("连接服务器失败,失败原因：" + ex.Message, ex);
            }

            // The reply must be Base64 of DES ciphertext; if no text was read, decoding throws and
            // is reported as a parse failure.
            try
            {
                // 消息体解析
                requestResult = DesHelper.DesDecode(outputResult);
                // Every NUL character is stripped from the decrypted text.
                requestResult = Regex.Replace(requestResult, "\0", "");
            }
            catch (Exception ex)
            {
                throw new Exception("通讯接收数据后解析失败,错误原因:" + ex.Message, ex);
            }
            finally
            {
                // The reader, stream and response are closed whether or not decryption succeeded.
                if (streamReader != null)
                {
                    streamReader.Close();
                }
                if (streamReceive != null)
                {
                    streamReceive.Close();
                }
                if (myResponse != null)
                {
                    myResponse.Close();
                }
            }

            return requestResult;
        }

        /// <summary>
        /// 执行DOS.CMD命令
        /// </summary>
        /// <param name="dosCommand"></param>
        /// <returns></returns>
        public static String Execute(string dosCommand)
        {
            // Waits up to 10 seconds for the command to finish.
            return Execute(dosCommand, 10);
        }

        /// <summary>
        /// 执行DOS.CMD命令
        /// </summary>
        /// <param name="command"></param>
        /// <param name="seconds">等待时间(单位秒)</param>
        /// <returns></returns>
        public static String Execute(string command, int seconds)
        {
            string output = ""; //输出字符串
            // A null or empty command runs nothing and returns an empty string.
            if (command != null && !command.Equals(""))
            {
                Process process = new Process();//创建进程对象
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "cmd.exe";//设定需要执行的命令
                startInfo.Arguments = "/C " + command;//“/C”表示执行完命令后马上退出
                startInfo.UseShellExecute = false;//不使用系统外壳程序启动
                startInfo.RedirectStandardInput = false;//不重定向输入
                startInfo.RedirectStandardOutput = true; //重定向输出
                startInfo.CreateNoWindow = true;//不创建窗口
                process.StartInfo = startInfo;
                try
                {
                    if (process.Start())//开始进程
                    {
                        // A value of 0 for seconds waits without limit; otherwise the wait is
                        // seconds * 1000 ms, so 10 gives 10000. Reading stdout afterwards still
                        // blocks until the process closes its output.
                        if (seconds == 0)
                        {
                            process.WaitForExit();//这里无限等待进程结束
                        }
                        else
                        {
                            process.WaitForExit(seconds * 1000); //等待进程结束
                        }
                        output = process.StandardOutput.ReadToEnd();//读取进程的输出
                    }
                }
                catch
                {
                    //ignored
                }
                finally
                {
                    // Start and wait failures are swallowed and the output gathered so far,
                    // usually empty, is returned. The Process object is closed either way, which
                    // does not stop a command that is still running.
                    process.Close();
                }
            }
            return output;
        }

    }
}
