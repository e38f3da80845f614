namespace HttpClient
{
    public class DwsInfoCodeResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return data;
        }
    }
}
