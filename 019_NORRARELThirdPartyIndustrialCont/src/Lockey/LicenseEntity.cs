/*
 * Base for licence records serialized to XML. UID, Type and CreateDateTime are written as elements
 * of the same names, while AppName is excluded from XML and only subclasses can set it.
 * Browsable(false) hides every property from property grids. ShowInLicenseInfo marks Type and
 * CreateDateTime for display with the labels "Type" and "Creation Time". Subclasses add their own
 * checks through DoExtraValidation.
 */
using System;
using System.Xml.Serialization;

namespace NORRAREL.ThirdParty.IndustrialControl.Lockey
{
    /// <summary>
    /// License enitity base.
    /// Must be inherited to extend.
    /// </summary>
    public abstract class LicenseEntity
    {
        [System.ComponentModel.Browsable(false)]
        [XmlIgnore]
        [ShowInLicenseInfo(false)]
        public string AppName { get; protected set; }

        [System.ComponentModel.Browsable(false)]
        [XmlElement("UID")]
        [ShowInLicenseInfo(false)]
        public string UID { get; set; }

        [System.ComponentModel.Browsable(false)]
        [XmlElement("Type")]
        [ShowInLicenseInfo(true, "Type", ShowInLicenseInfoAttribute.FormatType.EnumDescription)]
        public LicenseTypes Type { get; set; }

        [System.ComponentModel.Browsable(false)]
        [XmlElement("CreateDateTime")]
        [ShowInLicenseInfo(true, "Creation Time", ShowInLicenseInfoAttribute.FormatType.DateTime)]
        public DateTime CreateDateTime { get; set; }


        /// <summary>
        /// Custom license validation method to implement. To allow point in time based validation etc.
        /// </summary>
        /// <returns></returns>
        public abstract LicenseStatus DoExtraValidation(out string validationMsg);
    }
}
