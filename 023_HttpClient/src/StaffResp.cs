/*
 * Staff upload reply; data is kept as raw text, and DWSSDK.staff never reads it.
 */
namespace HttpClient
{
    public class StaffResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }
}
