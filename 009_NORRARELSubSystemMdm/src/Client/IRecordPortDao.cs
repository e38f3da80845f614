/*
 * Stores a batch of record-port entries and reads every entry back.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IRecordPortDao
    {
        long Store(List<RecordPortInfo> list);

        IList<RecordPortInfo> FindAllRecordPort ();
    }
}
