/*
 * Filled directly by DWSClient.GetResponse4Wms from the reply's top-level keys, not through
 * DWSResp.Parse.
 */
namespace HttpClient
{
	public class WmsResp
	{
		public string code;
		public string msg;
		public string expressno;
		public string type;
	}
}
