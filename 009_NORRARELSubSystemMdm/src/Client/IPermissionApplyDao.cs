/*
 * Data-access contract that stores permission-apply records as a batch and reads them all.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IPermissionApplyDao
    {
        long Store(List<PermissionApplyInfo> obj);

        IList<PermissionApplyInfo> FindPermissionApply();
    }
}
