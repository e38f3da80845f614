/*
 * Maps package setting keys to defaults; only PackageAddUrl has a path, the others are empty, and
 * keys such as PackageMaxCount have no entry, so the indexer throws for them.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Config
{
    public class DefaultPackageSettings
    {
        #region Fileds

        public static Dictionary<string, string> Values = new Dictionary<string, string>
        {
            [PackageUpLoadSettings.PackageUrl]="",
            [PackageUpLoadSettings.PackageAddUrl]="/op/container/addPackage",
            [PackageUpLoadSettings.PackageDeleteUrl]="",
            [PackageUpLoadSettings.ValidPackageUrl]="",
            [PackageUpLoadSettings.ValidPackageDetailUrl]="",
        };
        #endregion
    }
}
