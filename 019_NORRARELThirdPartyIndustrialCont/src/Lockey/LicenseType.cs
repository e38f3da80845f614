using System;
using System.ComponentModel;

namespace NORRAREL.ThirdParty.IndustrialControl.Lockey
{
    /// <summary>
    /// Licence Types
    /// </summary>
    public enum LicenseTypes
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,

        /// <summary>
        /// Single
        /// </summary>
        [Description("Single")]
        Single = 1,

        /// <summary>
        /// Volume
        /// </summary>
        [Description("Volume")]
        Volume = 2
    }

    /// <summary>
    /// Licence Status
    /// </summary>
    public enum LicenseStatus
    {
        /// <summary>
        /// UNDEFINED
        /// </summary>
        UNDEFINED = 0,

        /// <summary>
        /// VALID
        /// </summary>
        VALID = 1,
        
        /// <summary>
        /// INVALID
        /// </summary>
        INVALID = 2,
        
        /// <summary>
        /// CRACKED
        /// </summary>
        CRACKED = 4
    }

   
}
