/*
 * Parses the data field of a check reply into CheckRespdata. DWSSDK.check treats isPass 0 as
 * confirmed and hands transData back to its caller.
 */
namespace HttpClient
{
    using Newtonsoft.Json;
	// {"isPass":0, "dataType:1, "transData":"******"}
    public class CheckRespdata
    {
		public int isPass;
		public string dataType;
		public string transData;
    }

    public class CheckResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return JsonConvert.DeserializeObject<CheckRespdata>(data);
        }
    }
}
