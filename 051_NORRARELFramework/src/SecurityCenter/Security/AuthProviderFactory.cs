/*
 * Builds the authentication provider by reflection from the authProvider element of
 * ServiceConfigs.xml, then creates and assigns one object for each property child.
 */
using System;
using System.Xml.Linq;

namespace NORRAREL.SecurityCenter.Core.Security
{
    /// <summary>
    /// 按服务配置的 authProvider 创建认证提供程序，并为其 property 子项创建并设置对象
    /// </summary>
    public static class AuthProviderFactory
    {
        public static IAuthProvider Create()
        {
            XElement config = ServiceConfigs.Load()?.Element("authProvider");
            if (config == null)
            {
                throw new AuthorizeException("服务配置中没有认证提供程序(authProvider)");
            }
            // Type.GetType with true throws when the name cannot be resolved, and CreateInstance
            // needs a public parameterless constructor.
            object provider = CreateObject((string)config.Attribute("type"));
            foreach (XElement property in config.Elements("property"))
            {
                // A name with no matching public property makes GetProperty return null, so the
                // SetValue call then fails.
                provider.GetType().GetProperty((string)property.Attribute("name"))
                    .SetValue(provider, CreateObject((string)property.Attribute("type")), null);
            }
            return (IAuthProvider)provider;
        }

        private static object CreateObject(string typeName)
        {
            return Activator.CreateInstance(Type.GetType(typeName, true));
        }
    }
}
