/*
 * Lists the organisation type codes, each followed by a _VALUE constant that holds its Chinese
 * display name. The types are headquarters, department, management area, transfer centre, branch,
 * sub-department, virtual organisation, foreign area and regional management body.
 */
namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 描 述：网点类型常量类(与COMM_ORG_TYPE中的数据项保持一致)
    /// </summary>
    public class OrgTypeConst
    {
        /// <summary>
        /// 总部
        /// </summary>
        public const string TYPE_HEADQUARTER = "HEAD";

        /// <summary>
        /// The code is HEAD rather than the member name; this _VALUE holds the name shown for it.
        /// </summary>
        public const string TYPE_HEADQUARTER_VALUE = "总部";

        /// <summary>
        /// 部门
        /// </summary>
        public const string TYPE_DEPARTMENT = "DEPARTMENT";

        public const string TYPE_DEPARTMENT_VALUE = "部门";

        /// <summary>
        /// 管理区
        /// </summary>
        public const string TYPE_MANAGE_AREA = "MANAGE_AREA";

        public const string TYPE_MANAGE_AREA_VALUE = "管理区";

        /// <summary>
        /// 转运中心
        /// </summary>
        public const string TYPE_TRANSFER_CENTER = "TRANSFER_CENTER";

        public const string TYPE_TRANSFER_CENTER_VALUE = "转运中心";

        /// <summary>
        /// 分公司
        /// </summary>
        public const string TYPE_SUB_BRANCH = "BRANCH";

        /// <summary>
        /// TYPE_SUB_BRANCH's code is BRANCH, without SUB_, while TYPE_SUB_DEPARTMENT's is
        /// SUB_DEPARTMENT. Match on the constants, not on a string built from the member name.
        /// </summary>
        public const string TYPE_SUB_BRANCH_VALUE = "分公司";

        /// <summary>
        /// 分部
        /// </summary>
        public const string TYPE_SUB_DEPARTMENT = "SUB_DEPARTMENT";

        public const string TYPE_SUB_DEPARTMENT_VALUE = "分部";

        /// <summary>
        /// 虚拟组织
        /// </summary>
        public const string TYPE_VIRTUAL_ORG = "VIRTUAL_ORG";

        public const string TYPE_VIRTUAL_ORG_VALUE = "虚拟组织";

        /// <summary>
        /// 国外地区
        /// </summary>
        public const string TYPE_FOREIGN_AREA = "FOREIGN_AREA";

        public const string TYPE_FOREIGN_AREA_VALUE = "国外地区";

        /// <summary>
        /// 区域管理机构
        /// </summary>
        public const string TYPE_REGION_MANAGE = "REGION_MANAGE";

        public const string TYPE_REGION_MANAGE_VALUE = "区域管理机构";
    }
}
