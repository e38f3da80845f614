/*
 * Request body for DWSSDK.Admittance; pipeline and sorting mode come from the SDK instance, not
 * from the caller.
 */
namespace HttpClient
{
    public class AdmittanceReq : DWSReq
    {
        public string[] billCodes;
        public string pipeline;
        public string sortingMode;

        public AdmittanceReq(string[] _billCodes, string _pipeline, string _sortingMode)
        {
            this.billCodes = _billCodes;
            this.pipeline = _pipeline;
            this.sortingMode = _sortingMode;
        }
    }
}
