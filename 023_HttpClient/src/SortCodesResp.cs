/*
 * Turns a sort codes reply's data into SortCodesRespData. A sortCodes value that is not a string
 * array makes the parse throw, and DWSClient then returns -1.
 */
namespace HttpClient
{
    using Newtonsoft.Json;

    public class SortCodesRespData
    {
        public string pipeline;
        public string[] sortCodes;
    }

    public class SortCodesResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return JsonConvert.DeserializeObject<SortCodesRespData>(data);
        }
    }
}
