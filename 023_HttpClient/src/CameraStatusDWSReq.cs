/*
 * Defines the camera status request body, whose public fields become the JSON keys, and a reply
 * type that keeps the data field as raw text.
 */
namespace HttpClient
{
    public class CameraStatusDWSResq : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }

    public class CameraStatusDWSReq : DWSReq
    {
        public string Country;
        public string Province;
        public string City;
        public string Center;
        public string Line;
        public string DeviceID;
        public string SI;
        /// <summary>
        /// Serialized as a JSON array of objects with NAME, STATE and TYPE keys.
        /// </summary>
        public Device[] DevList;

        public CameraStatusDWSReq(string country, string province, string city, string center, string line, string deviceId, string si, Device[] devices)
        {
            this.Country = country;
            this.Province = province;
            this.City = city;
            this.Center = center;
            this.Line = line;
            this.DeviceID = deviceId;
            this.SI = si;
            this.DevList = devices;
        }
    }
}
