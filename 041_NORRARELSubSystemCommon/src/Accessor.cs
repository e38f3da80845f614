/*
 * Accessor gives fields and properties a single read and write API. It keeps the member's name,
 * MemberInfo, data type, kind and access flags, and SetValue and GetValue dispatch on AccessorType
 * to the matching FastReflection helper.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// Field/Property的统一抽象类
    /// </summary>
    public class Accessor
    {
        /// <summary>
        /// 名字
        /// </summary>
        public string Name;
        /// <summary>
        /// 成员
        /// </summary>
        public MemberInfo Member;
        /// <summary>
        /// 数据类型
        /// </summary>
        public Type DataType;
        /// <summary>
        /// 类型
        /// </summary>
        public AccessorType AccessorType;
        /// <summary>
        /// 读
        /// </summary>
        public bool CanRade;
        /// <summary>
        /// 写
        /// </summary>
        public bool CanWrite;
        public bool IsVirtual;

        /// <summary>
        /// 设置对象属性值
        /// </summary>
        /// <param name="instance">对象实例</param>
        /// <param name="value">值</param>
        public void SetValue(object instance, object value)
        {
            // When AccessorType is neither Property nor Field, the call does nothing.
            switch (AccessorType)
            {
                case AccessorType.Property:
                    // Member is cast with as, so it has to match AccessorType; a FieldInfo under
                    // Property would reach the helper as null.
                    FastReflection.FastSetValue((Member as PropertyInfo), instance, value);
                    break;
                case AccessorType.Field:
                    FastReflection.FastSetValue((Member as FieldInfo), instance, value);
                    break;
            }
        }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="instance">对象实例</param>
        /// <returns></returns>
        public object GetValue(object instance)
        {
            // Stays null when AccessorType is neither Property nor Field.
            object result = null;
            switch (AccessorType)
            {
                case AccessorType.Property:
                    result = FastReflection.FastGetValue(Member as PropertyInfo, instance);
                    break;
                case AccessorType.Field:
                    result = FastReflection.FastGetValue(Member as FieldInfo, instance);
                    break;
            }
            return result;
        }
        public T GetValue<T>(object instance)
        {
            // A plain cast: a value of another type throws InvalidCastException, and a null result
            // throws NullReferenceException when T is a value type.
            return (T)GetValue(instance);
        }
    }
}
