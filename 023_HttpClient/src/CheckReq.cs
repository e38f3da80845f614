/*
 * Request body for DWSSDK.check, carrying the value to confirm, its data type and the pipeline.
 */
namespace HttpClient
{
    public class CheckReq : DWSReq
    {
        public string basicData;
        public string dataType;
        public string pipeline;


        public CheckReq(string _basicData, string _dataType, string _pipeline)
        {
			this.basicData = _basicData;
            this.dataType = _dataType;
            this.pipeline = _pipeline;
        }
    }
}
