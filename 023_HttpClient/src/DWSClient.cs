/*
 * Sends each request as a signed JSON POST through RestSharp and maps the outcome to 0 or -1.
 * GetResponse fills a DWSResp through Parse and builds retContent from the reply's attachInfo and
 * errorInfo. GetResponse4Wms instead copies four top-level fields into a WmsResp. Both create a
 * new RestClient per call, and both catch every exception, log it and return -1.
 */
namespace HttpClient
{
    using System;
    using System.Net;
    using RestSharp;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    internal class DWSClient
    {
        private const int REST_TIMEOUT = 1000;
        private string mServerUrl;
        private DWSAuth mAuth;

        public DWSClient(string serverUrl, string key, string secret)
        {
            this.mServerUrl = serverUrl;
            this.mAuth = new DWSAuth(key, secret);
            // Process-wide setting that raises the concurrent connection limit for all HTTP
            // traffic in the process, not only for this client.
            ServicePointManager.DefaultConnectionLimit = 512;
        }

        public int GetResponse(string resourceURI, DWSReq req, DWSResp resp, ref string retContent ,int timeout = REST_TIMEOUT)
        {
			try
			{
				// Clears the default proxy for the whole process on every call, so requests are
				// not routed through a system proxy.
				WebRequest.DefaultWebProxy = null;
				RestClient client = new RestClient(this.mServerUrl);
				RestRequest request = new RestRequest(resourceURI, Method.POST);
				request.AddHeader("Authorization", this.mAuth.GenSignature());
				request.AddHeader("User-Agent", "Mozilla/4.0");
				request.RequestFormat = DataFormat.Json;
				request.AddJsonBody(req);
				request.Timeout = timeout;
				IRestResponse response = client.Execute(request);
				 AuxiliaryPlugin.LogSystem.Log.InfoFormat("DWS API Request:{0}  SetTimeout:{1} response:{2}", resourceURI, timeout,response.Content);

				 if (response.ResponseStatus == ResponseStatus.Completed)
				 {
			        JObject jo = (JObject)JsonConvert.DeserializeObject(response.Content);
					if (jo != null)
					{
						// Both attachInfo and errorInfo must be present in any completed reply,
						// even an HTTP error one. A missing key throws, and the catch returns -1
						// before Parse runs.
						retContent = jo["attachInfo"].ToString() + jo["errorInfo"].ToString();
					}

				 }else
				 {
			        retContent = "服务器响应超时";
				 }

				// Success means HTTP 200 only, and the body's status field does not change the
				// return value. Callers that care about status check resp.status or resp.data
				// themselves.
				if (response.StatusCode == HttpStatusCode.OK)
				{
					if (response.Content != "")
					{
						resp.Parse(response.Content);
					}

					return 0;
				}
				else
				{
					return -1;
				}
			}
			catch (Exception e)
			{
				 AuxiliaryPlugin.LogSystem.Log.Error("GetResponse 异常",e);
				return -1;
			}
        }

		public int GetResponse4Wms(string resourceURI, DWSReq req, WmsResp resp, ref string retContent ,int timeout = REST_TIMEOUT)
		{
			try
			{
				WebRequest.DefaultWebProxy = null;
				RestClient client = new RestClient(this.mServerUrl);
				RestRequest request = new RestRequest(resourceURI, Method.POST);
				request.AddHeader("Authorization", this.mAuth.GenSignature());
				request.AddHeader("User-Agent", "Mozilla/4.0");
				request.RequestFormat = DataFormat.Json;
				request.AddJsonBody(req);
				request.Timeout = timeout;
				IRestResponse response = client.Execute(request);
				AuxiliaryPlugin.LogSystem.Log.InfoFormat("Wms API Request:{0}  SetTimeout:{1} response:{2}", resourceURI, timeout,response.Content);

				if (response.ResponseStatus == ResponseStatus.Completed)
				{
					JObject jo = (JObject)JsonConvert.DeserializeObject(response.Content);
					if (jo != null)
					{
						// All four keys must be present; a missing one throws and the call returns
						// -1.
						resp.code = jo["code"].ToString();
						resp.expressno = jo["expressno"].ToString();
						resp.msg = jo["msg"].ToString();
						resp.type = jo["type"].ToString();
					}

				}else
				{
					retContent = "服务器响应超时";
				}


				if (response.StatusCode == HttpStatusCode.OK)
				{

					return 0;
				}
				else
				{
					return -1;
				}
			}
			catch (Exception e)
			{
				AuxiliaryPlugin.LogSystem.Log.Error("GetResponse 异常",e);
				return -1;
			}
		}
    }
}
