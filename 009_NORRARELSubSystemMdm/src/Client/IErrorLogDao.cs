/*
 * Error-log contract: store a list or a single entry, find entries from an ErrorLogInfo, and
 * update one entry; each write returns int.
 */
#region 命名空间
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IErrorLogDao
    {
        int Store(IList<ErrorLogInfo> list);

        int Store(ErrorLogInfo item);

        IList<ErrorLogInfo> FindList(ErrorLogInfo errorLog);

        int Update(ErrorLogInfo info);
    }
}
