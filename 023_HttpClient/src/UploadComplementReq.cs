/*
 * Request body that reports one sort code for the given bill codes together with a complement
 * time; DWSSDK.UploadComplement posts it.
 */
namespace HttpClient
{
    public class UploadComplementReq : DWSReq
    {
        public string[] billCodes;
        public string sortCode;
        public long complementTime;
        public string pipeline;
        public string sortingMode;


        public UploadComplementReq(string[] _billCodes, string _sortCode, long _complementTime, string _pipeLine, string _sortingmode)
        {
            this.billCodes = _billCodes;
            this.sortCode = _sortCode;
            this.complementTime = _complementTime;
            this.pipeline = _pipeLine;
            this.sortingMode = _sortingmode;
        }
    }
}
