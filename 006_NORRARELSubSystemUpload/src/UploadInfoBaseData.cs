/*
 * One row of the upload grid: a kind of record with its pending, uploaded, failed and earlier
 * failed counts and its status text. The uploaders keep their counters here.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Upload
{
    public class UploadInfoBaseData : IUploadInfoBaseData
    {
        [JsonIgnore]
        public string TypeName { get; set; }

        public int UnUploadTotal { get; set; }

        public int UploadedNo { get; set; }

        public int ErrorNo { get; set; }

        public string Status { get; set; }

        public int HisFailNo { get; set; }
    }
}
