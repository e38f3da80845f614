/*
 * Attaches a display text to enum members and reads it back by reflection: Of turns a member's
 * attribute into a fresh EnumDescription that also carries the member's name and integer value,
 * GetFieldTexts collects these for a whole enum, and GetFieldText resolves one value, falling back
 * to the name or the value's text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NORRAREL.Framework.Utility
{
    /// <summary>
    /// 枚举成员的显示文本
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescription : Attribute
    {
        public EnumDescription(string enumDisplayText)
        {
            EnumDisplayText = enumDisplayText;
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string EnumDisplayText { get; private set; }

        /// <summary>
        /// 成员名
        /// </summary>
        public string FieldName { get; private set; }

        /// <summary>
        /// 成员值
        /// </summary>
        public int EnumValue { get; private set; }

        /// <summary>
        /// 枚举中带显示文本的成员，按声明顺序
        /// </summary>
        public static EnumDescription[] GetFieldTexts(Type enumType)
        {
            var list = new List<EnumDescription>();
            // The public static fields of an enum are exactly its members; the instance field that
            // holds the value is not returned.
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                EnumDescription description = Of(field);
                if (description != null)
                {
                    list.Add(description);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 枚举值的显示文本；没有时为成员名
        /// </summary>
        public static string GetFieldText(object enumValue)
        {
            // An undefined value such as (MyEnum)7, or a flags combination whose text is "A, B",
            // has no field of that name, so its ToString text is returned as it is.
            FieldInfo field = enumValue.GetType().GetField(enumValue.ToString());
            if (field == null)
            {
                return enumValue.ToString();
            }
            EnumDescription description = Of(field);
            return description == null ? field.Name : description.EnumDisplayText;
        }

        internal static EnumDescription Of(FieldInfo field)
        {
            var attribute = (EnumDescription)GetCustomAttribute(field, typeof(EnumDescription));
            if (attribute == null)
            {
                return null;
            }
            // Convert.ToInt32 throws OverflowException for uint or long members outside the int
            // range.
            return new EnumDescription(attribute.EnumDisplayText) { FieldName = field.Name, EnumValue = Convert.ToInt32(field.GetValue(null)) };
        }
    }
}
