/*
 * Stores a batch of first-yard-taking records and reads all of them back.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IFirstYardTakingDao
    {
        int Store(List<FirstYardTakingInfo> list);
        IList<FirstYardTakingInfo> FindAll();
    }
}
