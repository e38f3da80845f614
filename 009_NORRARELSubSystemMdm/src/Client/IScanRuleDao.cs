/*
 * Stores a batch of scan rules and reads the full set.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IScanRuleDao
    {
        long Store(List<ScanRuleInfo> obj);

        IList<ScanRuleInfo> FindScanRole();
    }
}
