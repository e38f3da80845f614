/*
 * Data-access contract that stores station parameters as a batch and reads the full set.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IStationParameterDao 
    {
        long Store(List<StationParameterInfo> list);

        IList<StationParameterInfo> FindAllStationParameter();
    }
}
