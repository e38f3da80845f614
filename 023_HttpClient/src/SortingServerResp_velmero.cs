/*
 * Reply for that report; the data field is kept as unparsed text.
 */
namespace HttpClient
{
    public class SortingServerResp_velmero : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }
}
