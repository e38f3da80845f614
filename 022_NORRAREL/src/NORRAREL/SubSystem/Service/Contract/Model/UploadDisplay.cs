/*
 * Holds the upload counts for one branch: its code and name with the total, succeeded and failed
 * counts. The counts are plain ints, so unset counts read as 0, and nothing checks that success
 * plus failure adds up to the total.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class UploadDisplay
    {
        /// <summary>
        /// OrgCode
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// OrgName
        /// </summary>
        public string OrgName { get; set; }
        /// <summary>
        /// 总量
        /// </summary>
        public int TotalNum { get; set; }
        /// <summary>
        /// 上传成功数
        /// </summary>
        public int UploadNum { get; set; }
        /// <summary>
        /// 上传失败数
        /// </summary>
        public int UploadFaildNum { get; set; }
    }
}
