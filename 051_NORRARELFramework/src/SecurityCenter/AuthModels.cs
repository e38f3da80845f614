using System;

namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 授权菜单
    /// </summary>
    public class AuthMenuInfo
    {
    }

    /// <summary>
    /// 授权菜单查询条件
    /// </summary>
    public class AuthMenuCriterion
    {
        public Guid ApplicationId { get; set; }
    }

    /// <summary>
    /// 授权应用
    /// </summary>
    public class AuthApplicationInfo
    {
    }

    /// <summary>
    /// 客户端机器信息
    /// </summary>
    public class AuthMacInfo
    {
    }

    /// <summary>
    /// 未认证或无权限
    /// </summary>
    [Serializable]
    public class AuthorizeException : Exception
    {
        public AuthorizeException() : base("用户未登录")
        {
        }

        public AuthorizeException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// 常量
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 功能操作码
        /// </summary>
        public enum Function
        {
            /// <summary>
            /// 正常签收上传
            /// </summary>
            NormalQianshouuploadNew = 745,

            /// <summary>
            /// 异常签收上传
            /// </summary>
            YichangQianshouuploadNew = 746
        }
    }
}
