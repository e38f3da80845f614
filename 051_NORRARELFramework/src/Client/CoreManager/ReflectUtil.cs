/*
 * Copies an object into a new one of another (or the same) type, property by property: each
 * readable source property fills the writable target property of the same name whose type takes
 * its value.
 */
using System.Linq;

namespace NORRAREL.Framework.Client.CoreManager
{
    public static class ReflectUtil
    {
        public static TTarget CloneObject<TSource, TTarget>(TSource source) where TTarget : new()
        {
            var target = new TTarget();
            if (source == null)
            {
                return target;
            }
            var sourceProperties = typeof(TSource).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToDictionary(p => p.Name);
            foreach (var property in typeof(TTarget).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                if (sourceProperties.TryGetValue(property.Name, out var from) && property.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    property.SetValue(target, from.GetValue(source));
                }
            }
            return target;
        }
    }
}
