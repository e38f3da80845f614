namespace HttpClient
{
    public class DwsInfoCodeReq : DWSReq
    {
        public string goodsId;
        public string[] billCodes;
        public long requestTime;
        public string pipeline;
        public string sortingMode;

        public DwsInfoCodeReq(string _goodsId, string[] _billCodes, long _requestTime, string _pipeline, string _sortingMode)
        {
            this.goodsId = _goodsId;
            this.billCodes = _billCodes;
            this.requestTime = _requestTime;
            this.pipeline = _pipeline;
            this.sortingMode = _sortingMode;
        }
    }
}
