/*
 * Holds one upload's success flag and returned data; the upload manager passes only Data on to its
 * callback.
 */
namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 异步执行的结果
    /// </summary>
    public class UploadResult<T>
    {
        /// <summary>
        /// 上传处理结果
        /// </summary>
        public bool IsSuccess
        {
            get;
            set;
        }

        /// <summary>
        /// 数据
        /// </summary>
        public T Data
        {
            get;
            set;
        }
    }
}
