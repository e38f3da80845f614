/*
 * Photo upload reply; data stays raw, and the caller gets only 0 or -1.
 */
namespace HttpClient
{
    public class UploadImageResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }
}
