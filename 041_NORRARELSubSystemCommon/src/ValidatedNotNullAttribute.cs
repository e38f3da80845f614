using System;

namespace NORRAREL.SubSystem.Common {
    /// <summary>
    /// 参数验证特性：目前只验证最简单的非空判断
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, 
        AllowMultiple = false, Inherited = false)]
    public sealed class ValidatedNotNullAttribute : Attribute {
    }
}
