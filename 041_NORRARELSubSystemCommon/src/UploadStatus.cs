/*
 * Upload states of the locally kept records. The parts name the same state in different words, so
 * every name a caller uses is a member, and names of one meaning share one value: 1 for a row still
 * to send, 2 for a row the server took, 4 for a row it refused (the grids colour these three).
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 上传状态
    /// </summary>
    public enum UploadStatus
    {
        [EnumDescription("上传服务器中")] NoUpload = 1,
        [EnumDescription("上传服务器中")] NotUpload = 1,
        [EnumDescription("上传服务器中")] NoUplload = 1,
        [EnumDescription("上传服务器中")] WaitUpLoad = 1,
        [EnumDescription("上传服务器中")] WaitUpload = 1,
        [EnumDescription("上传服务器中")] UploadWait = 1,
        [EnumDescription("上传服务器中")] Waitting = 1,
        [EnumDescription("上传服务器中")] ToUpLoad = 1,
        [EnumDescription("上传服务器中")] UNUpLoad = 1,
        [EnumDescription("上传服务器中")] UpLoading = 1,
        [EnumDescription("上传服务器中")] Hold = 1,
        [EnumDescription("上传服务器中")] Normal = 1,
        [EnumDescription("上传服务器中")] None = 1,
        [EnumDescription("上传服务器中")] 上传服务器中 = 1,
        [EnumDescription("成功")] Success = 2,
        [EnumDescription("成功")] Sessfull = 2,
        [EnumDescription("成功")] Uploaded = 2,
        [EnumDescription("成功")] UpLoaded = 2,
        [EnumDescription("成功")] UpLoadSuccess = 2,
        [EnumDescription("成功")] UploadSuccess = 2,
        [EnumDescription("成功")] 上传服务器成功 = 2,
        /// <summary>
        /// 024's grid tells a failed upload (left uncoloured) from an exception (red) in one switch.
        /// </summary>
        [EnumDescription("上传失败")] UpLoadFailed = 3,
        [EnumDescription("失败")] Fail = 4,
        [EnumDescription("失败")] Failed = 4,
        [EnumDescription("失败")] UploadFail = 4,
        [EnumDescription("失败")] UpLoadFail = 4,
        [EnumDescription("失败")] NoUploadFail = 4,
        [EnumDescription("失败")] ErrorUpLoad = 4,
        [EnumDescription("失败")] UpLoadException = 4,
        [EnumDescription("失败")] 上传服务器失败 = 4,
    }

    /// <summary>
    /// 派件上传状态
    /// </summary>
    public enum PdaUploadStatus
    {
        Success = 2,
        PickUpReject = 4,
    }

    /// <summary>
    /// 揽件上传状态
    /// </summary>
    public enum TakingInfoEnum
    {
        Uploaded = 2,
        UploadFail = 4,
    }
}
