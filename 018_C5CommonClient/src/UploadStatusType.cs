/*
 * Defines the upload states an attachment can take, each fixed to an explicit number.
 */
namespace C5.Common.Client
{
    /// <summary>
    /// 附件上传状态
    /// </summary>
    public enum UploadStatusType
    {
        Wait = 1, // 等待上传
        /// <summary>
        /// Numbers 2 and 4 have no name here.
        /// </summary>
        UploadFial = 3, // 上传失败，这种类型是文件还没有上传到FTP上
        ReUploadFail = 5,// 重新上传失败
        Success = 6, // 成功
        Fialed = 7, // 失败
        NoUpload = 8,// 不上传
    }
}
