/*
 * Abstract base for responses, holding a success value, a failure message and a next-page flag.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public abstract class BaseResponse
    {

        private int retVal;

        /// <summary>
        /// 调用是否成功
        /// </summary>
        public int RetVal
        {
            get { return retVal; }
            set { retVal = value; }
        }

        /// <summary>
        /// 失败消息
        /// </summary>
        public string FailMessage { get; set; }

        /// <summary>
        /// Defaults to 0, so a response without this value reads as the last page.
        /// </summary>
        public int HavaNextPage { get; set; }//1.有下一页 0没有下一页

    }
}
