/*
 * Contract for models that name an employee by code and name; nothing ties the two together.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public interface IEmpBase
    {
        /// <summary>
        /// 员工编号
        /// </summary>
        string EmpCode { get; set; }

        /// <summary>
        /// 员工姓名
        /// </summary>
        string EmpName { get; set; }
    }
}
