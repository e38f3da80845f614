/*
 * Request body for one parcel's measurement upload. Each public field is serialized under its own
 * name, so renaming a field changes the JSON key the server receives.
 */
namespace HttpClient
{
    public class UploadDWSReq : DWSReq
    {
        public string goodsId;
        public string[] billCodes;
        public int length;
        public int width;
        public int height;
        public int volume;
        public double weight;
        public long measureTime;
        public string pipeline;
        public string sortingMode;
        public string dwsMode;
        public string dwsNum;
        public string billCodeMode;
        public string scanCode;
        public string scanUserName;
        public int scanTypeId;
        public string isOffline;

        /// <summary>
        /// Parameter order differs from field order: billCodeMode comes before dwsMode and dwsNum
        /// here, and DWSSDK.UploadDWS passes them in that order. Because these are all strings,
        /// reordering either side silently swaps their values.
        /// </summary>
        public UploadDWSReq(string _goodsId, string[] _billCodes, int _length, int _width, int _height, int _volume, double _weight, long _measureTime,
             string _pipeline, string _sortingMode, string _billCodeMode, string _dwsMode, string _dwsNum, string _scanCode, int _scanTypeId, string _scanUserName, string _isOffline)
        {
            this.goodsId = _goodsId;
            this.billCodes = _billCodes;
            this.length = _length;
            this.width = _width;
            this.height = _height;
            this.volume = _volume;
            this.weight = _weight;
            this.measureTime = _measureTime;
            this.pipeline = _pipeline;
            this.sortingMode = _sortingMode;
            this.dwsMode = _dwsMode;
            this.dwsNum = _dwsNum;
            this.billCodeMode = _billCodeMode;
            this.scanCode = _scanCode;
            this.scanTypeId = _scanTypeId;
            this.scanUserName = _scanUserName;
            this.isOffline = _isOffline;
        }
    }
}
