/*
 * Data-access contract for website relation bindings: store a batch and read the complete list.
 */
#region 命名空间引用
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IWebSiteRelationBindingDao
    {
        long Store(List<WebSiteRelationBindingInfo> list);

        IList<WebSiteRelationBindingInfo> FindAllWebSiteRelationBinding();
    }
}
