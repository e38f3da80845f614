using System;

namespace NORRAREL.Framework.Utility
{
    /// <summary>
    /// 枚举成员的中文描述
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; private set; }
    }
}
