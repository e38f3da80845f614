/*
 * Weight contract: store a batch, read all weights, or read the one tied to an organisation code.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IWeightDao
    {
        long Store(List<WeightInfo> list);

        IList<WeightInfo> FindAllWeight();

        WeightInfo FindWeightByOrgCode(string orgcode);

    }
}
