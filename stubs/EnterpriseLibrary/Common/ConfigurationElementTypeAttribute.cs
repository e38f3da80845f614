/*
 * Stand-in for Enterprise Library's ConfigurationElementTypeAttribute: names the configuration
 * element type (such as CustomHandlerData) that configures the class it marks (014's
 * ServiceExceptionHandler).
 */
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        public Type ConfigurationType { get; }
    }
}
