/*
 * Parses an admittance reply's data into AdmittanceRespData for DWSSDK.Admittance.
 */
namespace HttpClient
{
    using Newtonsoft.Json;

    

    

    public class AdmittanceResp : DWSResp
    {
        public override object parse_data(string data)
        {
            return JsonConvert.DeserializeObject<AdmittanceRespData>(data);
        }
    }
}
