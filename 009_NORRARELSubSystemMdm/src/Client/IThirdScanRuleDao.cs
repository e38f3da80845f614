/*
 * Stores a batch of third scan rules, kept apart from IScanRuleDao, and reads them back.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IThirdScanRuleDao
    {
        long Store(List<ThirdScanRuleInfo> obj);

        IList<ThirdScanRuleInfo> FindThirdScanRole();
    }
}
