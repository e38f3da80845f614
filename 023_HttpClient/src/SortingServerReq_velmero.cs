/*
 * Request body for reporting a sorting result to the sorting machine service. It matches
 * SortingServerReq plus one extra field, and DWSSDK.SendToSortingServer_velmero posts it to the
 * same dwsInfo path.
 */
namespace HttpClient
{
    public class SortingServerReq_velmero : DWSReq
    {
        public string goodsId;
        public string[] billCodes;
        public long requestTime;
        public string pipeline;
        public string sortingMode;
        public string[] sortPortCode;
        /// <summary>
        /// Filled from the constructor's last argument and serialized under the key sortPepiline.
        /// </summary>
        public string sortPepiline;

        public SortingServerReq_velmero(string _goodsId, string[] _billCodes, long _requestTime, string _pipeline, string _sortingMode, string[] _sortPortCode, string _sortingPepiline)
        {
            this.goodsId = _goodsId;
            this.billCodes = _billCodes;
            this.requestTime = _requestTime;
            this.pipeline = _pipeline;
            this.sortingMode = _sortingMode;
            this.sortPortCode = _sortPortCode;
            this.sortPepiline = _sortingPepiline;
        }
    }
}
