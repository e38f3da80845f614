/*
 * Data-access contract for big-material records: store a batch, delete with no filter, read all of
 * them, or read those tied to a waybill number.
 */
#region 命名空间引用

using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IBigMaterialDao
    {
        long Store(List<BigMaterialInfo> list);

        long Delete();

        IList<BigMaterialInfo> FindAllBigMaterial();

        IList<BigMaterialInfo> FindNorrarelBigMaterial(string waybillNo);
    }
}
