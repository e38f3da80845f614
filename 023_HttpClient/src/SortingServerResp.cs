/*
 * Reply for the sorting result report; data is kept as raw text, and the caller gets only 0 or -1.
 */
namespace HttpClient
{
    public class SortingServerResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }
}
