/*
 * Exposes the station's server calls. Each method builds a request object, posts it through one of
 * two DWSClient instances and turns the reply into an EC_ code, a data object or out parameters.
 * The six-argument constructor sets only mClient, which serves admittance, the uploads, sort
 * codes, complement, staff and check. The three-argument constructor sets only sortingClient,
 * which serves the sorting-server reports and the WMS upload. Calling a method whose client was
 * not set throws NullReferenceException, and only Admittance and UploadDWS catch it.
 */
using AuxiliaryPlugin;

namespace HttpClient
{
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class DWSSDK
    {
        /// <summary>
        /// The five goods paths are static and the six-argument constructor may overwrite them, so
        /// every DWSSDK in the process shares their values.
        /// </summary>
        private static String ADMITTANCE_URI = "/api/goods/admittance";
        private static String UPLOAD_IMAGE_URI = "/api/goods/uploadImage";
        private static String UPLOAD_DWS_URI = "/api/goods/uploadDWS";
        private static String SortCodesUri = "/api/goods/sortCodes";
        private static String UploadComplementUri = "/api/goods/uploadComplement";
        private const String dwsInfoUri = "/api/dwsInfo";
        private const String dwsInfoCodeUri = "/api/dwsInfoCode";
        private const String staffUri = "/dws/goods/staff"; //上传员工数据
        private const String checkUri = "/dws/goods/check";//员工、集包地确认
        private const String wmsUri = "/cz/kd";//wms 数据接收

        /// <summary>
        /// Result codes: 0 for success, 1 when admitted with a nonzero isComplement, 2 for not
        /// passed, and -1 for a failed call or an unexpected reply.
        /// </summary>
        public const int EC_SUCCESS = 0;
        public const int EC_NOT_COMPLETE = 1;
        public const int EC_NOT_PASS = 2;
        public const int EC_UNKNOWN = -1;

        private DWSClient mClient;
        private string mPipeline;
        private string mSortingMode;
        private DWSClient sortingClient;

        public DWSSDK(string serverUrl, string key, string secret, string pipeline, string sortingMode, bool isKuaiYunMode = false)
        {
            this.mClient = new DWSClient(serverUrl, key, secret);
            this.mPipeline = pipeline;
            this.mSortingMode = sortingMode;
            // Switches all five goods paths from /api to /dws for the whole process. Nothing in
            // this class switches them back, so an instance built later with false still uses the
            // /dws paths.
            if (isKuaiYunMode) {
                DWSSDK.ADMITTANCE_URI = "/dws/goods/admittance";
                DWSSDK.UPLOAD_IMAGE_URI = "/dws/goods/uploadImage";
                DWSSDK.UPLOAD_DWS_URI = "/dws/goods/uploadDWS";
                DWSSDK.SortCodesUri = "/dws/goods/sortCodes";
                DWSSDK.UploadComplementUri = "/dws/goods/uploadComplement";
            }
        }

        public DWSSDK(string serverUrl, string key, string secret)
        {
            this.sortingClient = new DWSClient(serverUrl, key, secret);
        }

        /// <summary>
        /// Asks whether the parcel's bill codes may be sorted. Only isPass 0 with isComplement 0
        /// gives EC_SUCCESS, and then sortCode becomes the first sort port code if there is one;
        /// for example, ["A01","B66"] gives A01. Otherwise sortCode keeps the caller's value, and
        /// DWSClient fills retContent from attachInfo and errorInfo.
        /// </summary>
        public int Admittance(string[] billCodes, ref string retContent, ref string sortCode)
        {
            try
            {
                AdmittanceReq req = new AdmittanceReq(billCodes, this.mPipeline, this.mSortingMode);
                AdmittanceResp resp = new AdmittanceResp();
                if (this.mClient.GetResponse(DWSSDK.ADMITTANCE_URI, req, resp,ref retContent) == 0)
                {
                    AdmittanceRespData data = (AdmittanceRespData)resp.data;
                    // data stays null when the reply status was not 1 or the body was empty, and
                    // that case counts as not passed.
                    if (data != null)
                    {
                        if (data.isPass == 0)
                        {
                            if (data.isComplement == 0)
                            {
                                if (data.sortPortCode != null && data.sortPortCode.Length > 0)
                                {
                                    sortCode = data.sortPortCode[0];
                                }
                                return EC_SUCCESS;
                            }
                            else
                            {
                                return EC_NOT_COMPLETE;
                            }
                        }
                        else
                        {
                            return EC_NOT_PASS;
                        }
                    }
                    else {
                        return EC_NOT_PASS;
                    }
                }
                else
                {
                    return EC_UNKNOWN;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an unset mClient, is reported as not passed rather than
                // as EC_UNKNOWN.
                return EC_NOT_PASS;
            }
        }

        /// <summary>
        /// Encodes the image as JPEG and sends it Base64-encoded in the JSON body with a 10000 ms
        /// timeout. It returns DWSClient's 0 or -1 and never checks the server's status field.
        /// </summary>
        public int UploadImage(string goodsId, string[] billCodes, System.Drawing.Image bitmap, string imageName, long photoTime)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            string content = Convert.ToBase64String(ms.ToArray());
            UploadImageReq req = new UploadImageReq(goodsId, billCodes, imageName, content, photoTime, this.mPipeline, this.mSortingMode);
            UploadImageResp resp = new UploadImageResp();
            string retContent=string.Empty;
            return this.mClient.GetResponse(DWSSDK.UPLOAD_IMAGE_URI, req, resp,ref retContent,10000);
        }

        /// <summary>
        /// Uploads one parcel's measurements with a 5000 ms timeout. EC_SUCCESS needs both HTTP 200
        /// and status 1; an empty body leaves status at 0 and so counts as EC_UNKNOWN.
        /// </summary>
        public int UploadDWS(string goodsId, string[] billCodes, int length, int width, int height, int volume, double weight, long measureTime, string billCodeMode,
            string dwsMode, string dwsNum, string scanCode, int scanTypeId, string scanUserName, string isOffline)
        {
            try
            {
                UploadDWSReq req = new UploadDWSReq(goodsId, billCodes, length, width, height, volume, weight, measureTime, this.mPipeline, this.mSortingMode,
                    billCodeMode, dwsMode, dwsNum, scanCode, scanTypeId, scanUserName, isOffline);

                UploadDWSResp resp = new UploadDWSResp();
                string retContent = string.Empty;
                if (this.mClient.GetResponse(DWSSDK.UPLOAD_DWS_URI, req, resp,ref retContent,5000) == 0)
                {
                    if (resp != null && resp.status == 1)
                    {
                        return EC_SUCCESS;
                    }
                    else
                    {
                        return EC_UNKNOWN;
                    }
                }
                else
                {
                    return EC_UNKNOWN;
                }
            }
            catch (Exception ex)
            {
                return EC_UNKNOWN;
            }
        }

        /// <summary>
        /// Fetches the sort codes for the pipeline and mode given as arguments, not the instance's
        /// own. On a failed call it returns a new object with null fields. On HTTP 200 it returns
        /// resp.data, which is null when status was not 1 or the body was empty.
        /// </summary>
        public SortCodesRespData SortCodes(string pipeline, string sortingMode, ref string retContent)
        {
            SortCodesReq req = new SortCodesReq(pipeline, sortingMode);
            SortCodesResp resp = new SortCodesResp();
            if (this.mClient.GetResponse(DWSSDK.SortCodesUri, req, resp,ref retContent) == 0)
            {
                return (SortCodesRespData)resp.data;
            }
            else
            {
                return new SortCodesRespData();
            }

        }

        /// <summary>
        /// Reports a sort code for the bill codes and returns DWSClient's 0 or -1. finalSortCodes
        /// is overwritten with the flattened, comma-separated listData only when listData was set,
        /// which needs HTTP 200 and status 1; otherwise the caller's value is kept.
        /// </summary>
        public int UploadComplement(string[] billCodes, string sortCode, long complementTime, string pipeLine, string sortingmode, ref string finalSortCodes)
        {
            UploadComplementReq req = new UploadComplementReq(billCodes, sortCode, complementTime, pipeLine, sortingmode);
            UploadComplementResp resp = new UploadComplementResp();

            string retContent = string.Empty;
            int retCode =  this.mClient.GetResponse(UploadComplementUri, req, resp,ref retContent);

            if (resp.listData != null)
            {
                finalSortCodes = resp.listData;
            }

            return retCode;
        }

        //向分拣机服务报送分拣结果
        public int SendToSortingServer(string goodsId, string[] billCodes, long requestTime, string pipeline, string sortingMode, string[] sortPortCode)
        {
            // Uses sortingClient and the dwsInfo path, so the instance must come from the
            // three-argument constructor.
            SortingServerReq req = new SortingServerReq(goodsId, billCodes, requestTime, pipeline, sortingMode, sortPortCode);
            SortingServerResp resp = new SortingServerResp();
            string retContent = string.Empty;
            return this.sortingClient.GetResponse(DWSSDK.dwsInfoUri, req, resp,ref retContent);
        }

        //向分拣机服务报送分拣结果
        public int SendToSortingServer_velmero(string goodsId, string[] billCodes, long requestTime, string pipeline, string sortingMode, string[] sortPortCode, string sortingPepiline)
        {
            // Same client and path as SendToSortingServer; the body adds sortPepiline.
            SortingServerReq_velmero req = new SortingServerReq_velmero(goodsId, billCodes, requestTime, pipeline, sortingMode, sortPortCode, sortingPepiline);
            SortingServerResp_velmero resp = new SortingServerResp_velmero();
            string retContent = string.Empty;
            return this.sortingClient.GetResponse(DWSSDK.dwsInfoUri, req, resp, ref retContent);
        }

        //向分拣机服务报送分拣结果，以编码方式
        public int SendCodeToSortingServer(string goodsId, string[] billCodes, long requestTime, string pipeline, string sortingMode)
        {
            DwsInfoCodeReq req = new DwsInfoCodeReq(goodsId, billCodes, requestTime, pipeline, sortingMode);
            DwsInfoCodeResp resp = new DwsInfoCodeResp();
            string retContent = string.Empty;
            return this.sortingClient.GetResponse(DWSSDK.dwsInfoCodeUri, req, resp,ref retContent);
        }

        /// <summary>
        /// Runs the listData flattening used by DWSResp.Parse on a fixed JSON string and sends
        /// nothing. Looking up the absent listData2 key just yields null.
        /// </summary>
        public static string TestJson()
        {
            string json = @"{ 'status':1,
		'data':{
				'pipeline':'317500-001',
                   'sortCodes':'{A01,B66}'
                },'sortCodes2':'{A01,B66}','listData':['215001-101004'] }";
            JObject jo = (JObject)JsonConvert.DeserializeObject(json);
            var jsonData2 = jo["listData2"];
            string listData = jo["listData"].ToString();
            listData = listData.Replace("\"", "");
            listData = listData.Replace("[", "");
            listData = listData.Replace("]", "");
            return "qwe34q" + listData.Trim(new char[] { '\n', '\r' });
        }

        /// <summary>
        /// Uploads staff login data through mClient and returns DWSClient's 0 or -1 without reading
        /// the reply.
        /// </summary>
        public int staff(string workTeam, string[] staffName, string loginType, long loginTIme, string pipeline)//员工数据上传
        {
            StaffReq req = new StaffReq(workTeam, staffName, loginType, loginTIme, pipeline);
            StaffResp resp = new StaffResp();
            string retContent = string.Empty;
            return this.mClient.GetResponse(DWSSDK.staffUri, req, resp, ref retContent);
        }

        /// <summary>
        /// Returns EC_SUCCESS when isPass is 0, and in that case overwrites transData if the server
        /// sent one. Any other isPass, or a reply without data, gives EC_NOT_PASS, and a failed call
        /// gives EC_UNKNOWN.
        /// </summary>
        public int check(string BasicData, string Datatype, string pipeline, ref string transData)//员工、集包地确认
        {
            CheckReq req = new CheckReq(BasicData, Datatype, pipeline);
            CheckResp resp = new CheckResp();
            string retContent = string.Empty;
             int retCode = this.mClient.GetResponse(DWSSDK.checkUri, req, resp, ref retContent) ;
             if (retCode == 0)
             {
                 // data is null when the reply status was not 1 or the body was empty, and that case
                 // counts as not passed, as in Admittance.
                 CheckRespdata data = (CheckRespdata)resp.data;
                 if (data != null && data.isPass == 0) 
                 {
                     if (data.transData != null)
                     {
                         transData = data.transData;
                     }
                     
                     return EC_SUCCESS;
                 }
                 else
                 {
                     return EC_NOT_PASS;
                 }
             }
             else
             {
                 return EC_UNKNOWN;
             }
        }
		/// <summary>
		/// Posts through sortingClient with GetResponse4Wms. It returns EC_SUCCESS on HTTP 200
		/// whatever the code field says, and resp is never handed back to the caller.
		/// </summary>
		public int wmsRestful(string _appId, string _no,string _weigh,string _size,string _datetime,string _sign) {//以restful方式上传wms数据
			WmsReq req = new WmsReq(_appId, _no, _weigh,_size,_datetime,_sign);
			WmsResp resp = new WmsResp();
			string retContent = string.Empty;
			if (this.sortingClient.GetResponse4Wms(DWSSDK.wmsUri, req, resp, ref retContent) == 0)
			{

				return EC_SUCCESS;
			}else
			{
				return EC_UNKNOWN;
			}	
		}
    }
}
