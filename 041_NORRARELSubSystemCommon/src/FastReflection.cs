/*
 * Reads and writes fields and properties through compiled delegates, built once per member and
 * kept for later calls, so Accessor avoids the cost of plain reflection on every access.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 快速反射
    /// </summary>
    public static class FastReflection
    {
        /// <summary>
        /// Each cache is keyed by the member itself, so fields and properties share it as
        /// MemberInfo. Under contention GetOrAdd may build a delegate twice, but only one is kept.
        /// </summary>
        private static readonly ConcurrentDictionary<MemberInfo, Func<object, object>> getters = new ConcurrentDictionary<MemberInfo, Func<object, object>>();
        private static readonly ConcurrentDictionary<MemberInfo, Action<object, object>> setters = new ConcurrentDictionary<MemberInfo, Action<object, object>>();

        public static object FastGetValue(PropertyInfo property, object instance)
        {
            // The first call for a member compiles its delegate. Every later call reuses the
            // cached one, so only the first call pays for compilation.
            return getters.GetOrAdd(property, BuildGetter)(instance);
        }

        public static object FastGetValue(FieldInfo field, object instance)
        {
            return getters.GetOrAdd(field, BuildGetter)(instance);
        }

        public static void FastSetValue(PropertyInfo property, object instance, object value)
        {
            setters.GetOrAdd(property, BuildSetter)(instance, value);
        }

        public static void FastSetValue(FieldInfo field, object instance, object value)
        {
            setters.GetOrAdd(field, BuildSetter)(instance, value);
        }

        private static Expression MemberOf(MemberInfo member, ParameterExpression instance)
        {
            // For a property, the first accessor returned, including non-public ones, decides
            // whether it is static. A static member gets a null instance expression.
            bool isStatic = member is FieldInfo field ? field.IsStatic : ((PropertyInfo)member).GetAccessors(true)[0].IsStatic;
            // For an instance member, the object parameter is cast to the declaring type. Passing
            // an object of an unrelated type throws InvalidCastException when the delegate runs.
            return Expression.MakeMemberAccess(isStatic ? null : Expression.Convert(instance, member.DeclaringType), member);
        }

        private static Func<object, object> BuildGetter(MemberInfo member)
        {
            var instance = Expression.Parameter(typeof(object), "instance");
            // Boxes value-type results; for example, an int property yields a boxed int, so one
            // delegate type serves every member.
            var body = Expression.Convert(MemberOf(member, instance), typeof(object));
            return Expression.Lambda<Func<object, object>>(body, instance).Compile();
        }

        private static Action<object, object> BuildSetter(MemberInfo member)
        {
            var instance = Expression.Parameter(typeof(object), "instance");
            var value = Expression.Parameter(typeof(object), "value");
            var target = MemberOf(member, instance);
            // Casts or unboxes value to the member's type before assigning. A boxed int for an int
            // field works, but a boxed long for that field throws InvalidCastException.
            var body = Expression.Assign(target, Expression.Convert(value, target.Type));
            return Expression.Lambda<Action<object, object>>(body, instance, value).Compile();
        }
    }
}
