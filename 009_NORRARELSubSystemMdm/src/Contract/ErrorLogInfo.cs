/*
 * Represents one error-log row in the ErrorLog table with an int primary key; unlike the download
 * records it does not derive from BaseDownloadInfo. Times and VersionNo are strings and Status is
 * an int.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// erroLog
    /// </summary>
    [SugarTable("ErrorLog")]
    public class ErrorLogInfo
    {
        /// <summary>
        /// An int key that reads 0 until set.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public int Id { get; set; }
        public string CreateTime { get; set; }
        public string CreateUser { get; set; }
        public string DeviceNo { get; set; }
        public string DeviceType { get; set; }
        public string ErrorContent { get; set; }
        public string ErrorId { get; set; }
        public string ErrorTime { get; set; }
        public string ErrorType { get; set; }
        public string OrgCode { get; set; }
        public string OrgName { get; set; }
        public string UpdateTime { get; set; }
        public string UpdateUser { get; set; }
        public string VersionNo { get; set; }
        public int Status { get; set; }
    }
}
