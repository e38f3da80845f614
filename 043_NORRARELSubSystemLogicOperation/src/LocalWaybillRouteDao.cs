using NORRAREL.Framework.Data.DataAccess;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Service.Contract.Criterion;

namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 本地运单路由数据访问类
    /// </summary>
    public partial class LocalWaybillRouteDao :ILocalWaybillRouteDao
    {
    }
}
