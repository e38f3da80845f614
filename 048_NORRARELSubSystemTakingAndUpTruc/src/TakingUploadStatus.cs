/*
 * Gives three shared UploadStatus values local names, so a stored UploadStatus int reads back as
 * the matching member here.
 */
using NORRAREL.SubSystem.Common;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 揽发合一上传状态（取 UploadStatus 的同一值）
    /// </summary>
    public enum TakingUploadStatus
    {
        Waiting = UploadStatus.WaitUpLoad,
        UploadSuccess = UploadStatus.UploadSuccess,
        UploadError = UploadStatus.UploadFail
    }
}
