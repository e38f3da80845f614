/*
 * Data-access contract that stores a batch of lines and reads them all.
 */
#region 命名空间引用
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface ILineDao
    {
        long Store(List<LineInfo> obj);

        IList<LineInfo> FindLine();
    }
}
