/*
 * Holds the result of a business validation call, a status Code and a Message, with Success
 * derived from the code; the generic form adds a Data payload.
 */
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.Common
{
    public class BaseValidateResult : IValidateResult
    {
        public string Code { get; set; }
        public string Message { get; set; }

        public bool Success
        {
            get
            {
                // RECORD_EXISTED counts as success as well as SERVER_SUCCESS, so submitting a
                // record that already exists is not a failure.
                return Code == PdaHttpStatus.SERVER_SUCCESS ||
                     Code == PdaHttpStatus.RECORD_EXISTED;
            }
        }
    }
    /// <summary>
    /// 业务校验返回对象元素
    /// </summary>
    public class BaseValidateResult<T> : BaseValidateResult
    {
        public T Data { get; set; }
    }
}
