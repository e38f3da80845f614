/*
 * Upload states of a customer record; WaitUpload is 0, so a new or unset status reads as waiting.
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 客户状态
    /// </summary>
    public enum CustomerStatus
    {
        [EnumDescription("待上传")]
        WaitUpload = 0,

        [EnumDescription("上传成功")]
        UploadSuccess = 1,

        [EnumDescription("上传失败")]
        UploadError = 2
    }
}
