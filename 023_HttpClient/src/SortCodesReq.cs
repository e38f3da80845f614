/*
 * Request body naming the pipeline and sorting mode whose sort codes DWSSDK.SortCodes fetches.
 */
namespace HttpClient
{
    public class SortCodesReq : DWSReq
    {
        public string pipeline;
        public string sortingMode;

        public SortCodesReq(string _pipeline, string _sortingMode)
        {
            this.pipeline = _pipeline;
            this.sortingMode = _sortingMode;
        }
    }
}
