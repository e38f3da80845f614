/*
 * Sends a device's camera states, together with its location fields, as one signed POST through
 * DWSClient.
 */
namespace HttpClient
{
    public class CameraStatusSDK
    {
        private const string UPLOADSTATUS_DWS_URL = "";
        private DWSClient mClient;

        public CameraStatusSDK(string serverUrl, string key, string secret)
        {
            this.mClient = new DWSClient(serverUrl, key, secret);
        }

        public int UploadCameraStatus(string country, string province, string city, string center, string line, string deviceid, string si, Device[] devices)
        {
            CameraStatusDWSReq req = new CameraStatusDWSReq(country, province, city, center, line, deviceid, si, devices);
            CameraStatusDWSResq resp = new CameraStatusDWSResq();
            string retContent = string.Empty;
            // Posts to the server root with an empty resource path and a 1000 ms timeout; returns
            // 0 on HTTP 200, otherwise -1, and the reply text is dropped.
            return this.mClient.GetResponse("", req, resp, ref retContent,1000);
        }

    }
}
