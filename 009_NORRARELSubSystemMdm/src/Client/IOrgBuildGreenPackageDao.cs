/*
 * Stores OrgBuildGreenPackageInfo records as a batch and returns all of them; Store returns int.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IOrgBuildGreenPackageDao
    {
        int Store(List<OrgBuildGreenPackageInfo> list);
        IList<OrgBuildGreenPackageInfo> FindAll();
    }
}
