/*
 * Measurement upload reply; data stays raw, and DWSSDK.UploadDWS checks only status.
 */
namespace HttpClient
{
    public class UploadDWSResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }
}
