/*
 * Stores a batch of encryption-rule records and reads the full set back.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IEncryptRuleDao
    {
        long Store(List<EncryptRuleInfo> obj);

        IList<EncryptRuleInfo> FindEncryptRule();
    }
}
