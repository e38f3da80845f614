/*
 * Request body for reporting a parcel's sorting result, including its sort port codes, to the
 * sorting machine service. DWSSDK.SendToSortingServer posts it through sortingClient, and the
 * public field names become the JSON keys.
 */
namespace HttpClient
{
    public class SortingServerReq : DWSReq
    {
        public string goodsId;
        public string[] billCodes;
        public long requestTime;
        public string pipeline;
        public string sortingMode;
        public string[] sortPortCode;

        public SortingServerReq(string _goodsId, string[] _billCodes, long _requestTime, string _pipeline, string _sortingMode, string[] _sortPortCode)
        {
            this.goodsId = _goodsId;
            this.billCodes = _billCodes;
            this.requestTime = _requestTime;
            this.pipeline = _pipeline;
            this.sortingMode = _sortingMode;
            this.sortPortCode = _sortPortCode;
        }
    }
}
