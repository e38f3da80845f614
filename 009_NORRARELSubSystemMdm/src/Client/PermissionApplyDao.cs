/*
 * Declares an empty PermissionApplyDao class with no members or data access.
 */
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class PermissionApplyDao
    {
    }
}
