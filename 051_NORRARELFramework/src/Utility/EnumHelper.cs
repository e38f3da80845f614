/*
 * Turns enums into name, value and description rows for lists, and converts between members, their
 * names or numbers and their display texts, taking each text from EnumDescription.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NORRAREL.Framework.Utility;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 枚举成员：名称、值、描述
    /// </summary>
    public class EnumItem
    {
        public string EnumName { get; set; }
        public int EnumValue { get; set; }
        public string Desction { get; set; }
    }

    /// <summary>
    /// 枚举帮助类：成员列表、描述及按名称/值查找
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// 按声明顺序列出枚举成员
        /// </summary>
        public static List<EnumItem> EnumToList<T>()
        {
            var list = new List<EnumItem>();
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                // Members without an EnumDescription use their own name as the description.
                list.Add(new EnumItem
                {
                    EnumName = field.Name,
                    EnumValue = Convert.ToInt32(field.GetValue(null)),
                    Desction = EnumDescription.Of(field)?.EnumDisplayText ?? field.Name
                });
            }
            return list;
        }

        /// <summary>
        /// 枚举值的描述；成员没有描述时为成员名，未定义的值为其文本
        /// </summary>
        public static string GetEnumDescription<T>(T value)
        {
            return EnumDescription.GetFieldText(value);
        }

        /// <summary>
        /// 按成员名（或数值文本）取描述
        /// </summary>
        public static string GetDescriptionByEnumKey<T>(string key)
        {
            return GetEnumDescription(GetEnumByEnumKey<T>(key));
        }

        /// <summary>
        /// 按成员名（或数值文本）取枚举值
        /// </summary>
        public static T GetEnumByEnumKey<T>(string key)
        {
            // Enum.Parse is case-sensitive here, accepts a numeric string such as "5" even if no
            // member has that value, combines comma-separated names, and throws ArgumentException
            // for an unknown name.
            return (T)Enum.Parse(typeof(T), key);
        }

        /// <summary>
        /// 按数值取枚举值
        /// </summary>
        public static T GetEnumByValue<T>(int value)
        {
            // Enum.ToObject does not check that the value is defined: 99 gives a value whose
            // description is then "99".
            return (T)Enum.ToObject(typeof(T), value);
        }
    }
}
