/*
 * Sends exceptions to ExceptionPolicy under the name of a policy member and asks for a message box
 * only for UIPolicy and UIDisplay. Neither overload rethrows.
 */
using System;
using NORRAREL.Framework.EnterpriseLibrary.Exceptions;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 异常处理策略
    /// </summary>
    public enum PolicyEmnu
    {
        唯一异常策略,
        UserExperience,
        UIPolicy,
        UIDisplay,
        RpcPolicy,
        Publish
    }

    /// <summary>
    /// 异常处理：按策略记录（并显示）异常，不再抛出
    /// </summary>
    public static class ExceptionHelper
    {
        public static void HandleException(Exception ex)
        {
            // The default policy is the first member, so the log category is that member's name.
            HandleException(ex, PolicyEmnu.唯一异常策略);
        }

        public static void HandleException(Exception ex, PolicyEmnu policy)
        {
            // ToString gives the member name, so RpcPolicy logs under the category "[RpcPolicy]".
            ExceptionPolicy.HandleException(ex, policy.ToString(), policy == PolicyEmnu.UIPolicy || policy == PolicyEmnu.UIDisplay);
        }
    }
}
