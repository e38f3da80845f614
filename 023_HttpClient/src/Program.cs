/*
 * Console harness that exercises the SDK by hand. Main builds a WMS upload for a fixed parcel and
 * signs it with an uppercase MD5 of the concatenated fields plus a suffix. It posts the upload
 * through a DWSSDK made with the three-argument constructor, the one that sets sortingClient, to the
 * address of the running program's appSetting HttpClient.baseURL (baseURL when unset). The
 * private instance methods are other manual checks that Main does not call.
 */
namespace HttpClient
{
    using HttpClient;
    using System;
    using System.Configuration;
    using System.Threading;

    public class Program
    {
        private string goodId = "abc2017102000000";
        private string[] bills = new string[] { "70805404203021" };
        private int length = 50;
        private int width = 60;
        private int height = 70;
        private static long time = 1452580442L;
        private double weight = 1.238;


        private string imageName = "280026621835_";
        private string str = string.Empty;
        private const string key = "YOUR_KEY";
        private const string secret = "YOUR_SECRET";
        private const string pipeline = "2000000-001";
        private const string sortingMode = "sorting";
        private const string baseURL = "http://dws-open-test.example";
        
        public static void Main(string[] args)
        {
			Console.WriteLine("appId YOUR_APP_ID");
            // Blocks until Enter is pressed, so nothing is sent before the operator confirms.
            Console.ReadLine();
      	    String _appId= "YOUR_APP_ID";
      	    String _no= "54687974";
      	    String _weigh= "12.78";
      	    String _size= "79846.12";
      	    // Local time as 14 digits with no separators; the same string goes into both the
      	    // signature input and the request body.
      	    String _datetime= DateTime.Now.ToString("yyyyMMddHHmmss");
            string _sign = _appId+_no+_weigh+_size+_datetime+"YOUR_SIGN_SECRET";
           
            // The sign input concatenates appId, no, weigh, size, datetime and then the suffix, in
            // that order. Changing any of these fields after this line makes sign differ from what
            // the body carries.
            string signMd5Str =MD5Encrypt32(_sign);
		
			
            string url = ConfigurationManager.AppSettings["HttpClient.baseURL"];
            DWSSDK sdk = new DWSSDK(string.IsNullOrEmpty(url) ? baseURL : url, key, secret);
           
            sdk.wmsRestful(_appId,_no,_weigh, _size,_datetime,signMd5Str);



        }


	    public static long GetTimeStamp()
		{
			return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds) * 1000;
		}
        private void UploadCameraStatus()
        {
            // Starts 512 threads that only construct SDK and Device objects; no request is sent.
            for (int i = 0; i < 512; i++)
            {
                new Thread(() =>
                {
                    new CameraStatusSDK(baseURL, key, secret);
                    new Device("左上", "1", "1");
                    new Device("右上", "0", "2");
                }).Start();
            }
        }

        private void FT_DWS_Auth()
        {
            DWSAuth auth = new DWSAuth(key, secret);
            // Loops forever, printing a fresh Authorization value after each key press.
            while (true)
            {
                string signature = auth.GenSignature();
                Console.WriteLine("***************************************");
                Console.WriteLine("Authorization: {0}", signature);
                Console.ReadKey();
            }
        }

        private void FT_DWS_Admittance(DWSSDK sdk)
        {
        }

        private void FT_DWS_UploadDWS(DWSSDK sdk)
        {
            // Needs an SDK from the six-argument constructor, because UploadDWS uses mClient;
            // volume is sent as 0.
            if (sdk.UploadDWS(this.goodId, this.bills, this.length, this.width, this.height, 0, this.weight, time,"","","","",0,"","") == 0)
            {
                Console.WriteLine("Upload DWS success!");
            }
            else
            {
                Console.WriteLine("Upload DWS failed!");
            }
        }

        private void FT_DWS_UploadImage(DWSSDK sdk)
        {
        }


        /// <summary>
        /// Hashes the UTF-8 bytes with MD5 and writes each of the 16 bytes as two uppercase hex
        /// digits, giving 32 characters; a byte 0x0A becomes 0A.
        /// </summary>
        public static string MD5Encrypt32(string password)
        {
            string cl = password;
            string pwd = "";
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();//实例化一个md5对像
                                                                                             // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] s = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(cl));
            for (int i = 0; i < s.Length; i++)
            {
                // 将得到的字节使用两位大写十六进制格式

                pwd = pwd + s[i].ToString("X2");

            }
            return pwd;
        }
    }
}
