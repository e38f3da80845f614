using NORRAREL.Framework.Data.DataAccess;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Service.Contract.Criterion;

namespace NORRAREL.SubSystem.LogicOperation
{
    public partial class ActivedMaterialDao : IActivedMaterialDao
    {
    }
}
