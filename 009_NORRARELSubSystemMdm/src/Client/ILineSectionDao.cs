/*
 * Stores line-section records as a batch and returns the whole set when read.
 */
#region 命名空间
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface ILineSectionDao
    {
        long Store(List<LineSectionInfo> obj);

        IList<LineSectionInfo> FindLineSection();
    }
}
