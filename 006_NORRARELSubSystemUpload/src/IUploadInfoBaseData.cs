using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Upload
{
    /// <summary>
    /// 上传表数据基接口
    /// </summary> 
    public interface IUploadInfoBaseData
    {
        /// <summary>
        /// 业务类型（自定义）
        /// </summary>
        [JsonIgnore]
        string TypeName { get; }

        /// <summary>
        /// 未上传数量
        /// </summary>
        int UnUploadTotal { get; }

        /// <summary>
        /// 已上传数量
        /// </summary>
        int UploadedNo { get; }

        /// <summary>
        /// 错误数量
        /// </summary>
        int ErrorNo { get; }

        /// <summary>
        /// 状态
        /// </summary>
        string Status { get; }

        /// <summary>
        /// 历史失败数量
        /// </summary>
        int HisFailNo { get; }

       
    }
}
