/*
 * Employee data-access contract: store a batch, look up one employee by code, read the full list,
 * read senders for an array of station arguments, or remove every employee.
 */
#region 命名空间
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IEmployeeDao
    {
        /// <summary>
        /// 保存员工数据
        /// </summary>
        long Store(List<EmployeeInfo> obj);
        /// <summary>
        /// 根据用编码户查询用户信息
        /// </summary>
        EmployeeInfo FindUserByCode(string userCode);

        IList<EmployeeInfo> FindAllUser();

        IList<EmployeeInfo> FindSenderUser(string [] stationArgs);

        /// <summary>
        /// 删除所有员工
        /// </summary>
        long Delete();
    }
}
