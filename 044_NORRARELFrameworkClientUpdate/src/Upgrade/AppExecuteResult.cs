/*
 * Carries the outcome of an operation: IsOK is the verdict, Code and Message describe it, and
 * ReturnObject holds the typed payload, with InnerException and ExtendObject as extras. A result
 * is built through a constructor, through the two static factories with fixed codes 0 and -1, or
 * by creating one and then calling SetFail or SetSuccess, which overwrite the status fields in
 * place.
 */
using System;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    public class AppExecuteResult<T>
    {
        /// <summary>
        /// Code keeps its default 0 and Message stays null, so a failure built here still reads
        /// Code 0; check IsOK, not Code.
        /// </summary>
        public AppExecuteResult(bool isOK)
        {
            IsOK = isOK;
        }
        public AppExecuteResult(bool isOK, int resultCode)
        {
            IsOK = isOK;
            Code = resultCode;
        }
        public AppExecuteResult(bool isOK, string message)
        {
            IsOK = isOK;
            Message = message;
        }
        public AppExecuteResult(bool isOK, int resultCode, string message)
        {
            IsOK = isOK;
            Code = resultCode;
            Message = message;
        }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsOK { get; set; }

        /// <summary>
        /// 成功时状态码也应为0
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 详细消息，失败时需要把错误消息放这里
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 泛型属性，这样你可以自由封装业务类返给客户端
        /// </summary>
        public T ReturnObject { get; set; }

        /// <summary>
        /// 内部异常
        /// </summary>
        public Exception InnerException { get; set; }

        /// <summary>
        /// 扩展对象
        /// </summary>
        public Object ExtendObject { get; set; }

        /// <summary>
        /// -1是一个自定义的状态码，可用在业务服务方法中给你处理的业务逻辑错误返给客户端，不知道用什么好的话就用-1，反正只要和成功状态码0区分就可以了
        /// </summary>
        /// <param name="msg"></param>
        public void SetFail(string msg, int code = -1, Exception ex = null)
        {
            // InnerException is replaced too, so calling without ex clears an exception set
            // earlier; ReturnObject is left as it was.
            IsOK = false;
            Message = msg;
            Code = code;
            InnerException = ex;
        }

        /// <summary>
        /// 设置成功
        /// </summary>
        /// <param name="msg"></param>
        public void SetSuccess(string msg, int code = 0)
        {
            // InnerException and ReturnObject are not touched, so a result that failed earlier
            // keeps its exception after being marked successful.
            IsOK = true;
            Message = msg;
            Code = code;
        }

        /// <summary>
        /// 创建成功结果
        /// </summary>
        /// <param name="data"></param>
        public static AppExecuteResult<T> CreateSuccessResult(T data)
        {
            return new AppExecuteResult<T>(true, 0, "成功") { ReturnObject = data };
        }

        /// <summary>
        /// 创建失败结果
        /// </summary>
        /// <param name="data"></param>
        public static AppExecuteResult<T> CreateFailedResult(T data)
        {
            // The failed result still carries data in ReturnObject, which callers can read even
            // though IsOK is false.
            return new AppExecuteResult<T>(false, -1, "失败") { ReturnObject = data };
        }
    }
}
