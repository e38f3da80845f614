/*
 * Marks which licence properties a licence-info display shows, under which label and in which
 * format (LicenseEntity uses it; the value is read by reflection).
 */
using System;

namespace NORRAREL.ThirdParty.IndustrialControl.Lockey
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ShowInLicenseInfoAttribute : Attribute
    {
        public enum FormatType
        {
            String,
            Date,
            DateTime,
            EnumDescription,
        }

        public ShowInLicenseInfoAttribute(bool showInLicenseInfo)
            : this(showInLicenseInfo, string.Empty, FormatType.String)
        {
        }

        public ShowInLicenseInfoAttribute(bool showInLicenseInfo, string displayAs, FormatType dataFormatType)
        {
            ShowInLicenseInfo = showInLicenseInfo;
            DisplayAs = displayAs;
            DataFormatType = dataFormatType;
        }

        public bool ShowInLicenseInfo { get; }

        public string DisplayAs { get; }

        public FormatType DataFormatType { get; }
    }
}
