/*
 * Request body for a parcel photo upload. content holds the Base64 JPEG built by
 * DWSSDK.UploadImage, which passes its arguments in the constructor's order rather than the field
 * order.
 */
namespace HttpClient
{
    public class UploadImageReq : DWSReq
    {
        public string goodsId;
        public string[] billCodes;
        public string sortingMode;
        public string pipeline;
        public long photoTime;

        public string imageName;
        public string content;

        public UploadImageReq(string _goodsId, string[] _billCodes,string _imageName, string _content, long _photoTime, string _pipeline, string _sortingMode)
        {
            this.goodsId = _goodsId;
            this.billCodes = _billCodes;
            this.sortingMode = _sortingMode;
            this.pipeline = _pipeline;
            this.photoTime = _photoTime;
            this.imageName = _imageName;
            this.content = _content;
        }
    }
}
