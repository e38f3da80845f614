/*
 * Represents one employee in the employee table, keyed by Id, with name, code, status, flags,
 * owning organisation and version. Private fields sit behind properties, and each property carries
 * a SugarColumn attribute so SqlSugar maps it to a column of the same name.
 */
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 员工表
    /// </summary>
    [SugarTable("employee")]
    public class EmployeeInfo : BaseDownloadInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        private string id;


        /// <summary>
        /// 员工姓名
        /// </summary>
        private string name;


        /// <summary>
        /// 员工工号
        /// </summary>
        private string code;


        /// <summary>
        /// 员工状态
        /// </summary>
        private string status;


        /// <summary>
        /// 是否被假
        /// </summary>		
        private string used;


        /// <summary>
        /// 版本号
        /// </summary> 
        private long versionNo;


        /// <summary>
        /// 所属机构
        /// </summary>		
        private string belongOrg;


        /// <summary>
        /// 是否在职
        /// </summary>		
        private string inService;

        /// <summary>
        /// Primary key for SqlSugar updates and deletes.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// An empty SugarColumn sets no options, so the column keeps the property's name and
        /// default mapping.
        /// </summary>
        [SugarColumn()]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        [SugarColumn()]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        [SugarColumn()]
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Used and InService are separate strings; nothing keeps them in step.
        /// </summary>
        [SugarColumn()]
        public string Used
        {
            get { return used; }
            set { used = value; }
        }
        /// <summary>
        /// A long version number, 0 until set.
        /// </summary>
        [SugarColumn()]
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
        /// <summary>
        /// Owning organisation as plain text, with no check that it exists.
        /// </summary>
        [SugarColumn()]
        public string BelongOrg
        {
            get { return belongOrg; }
            set { belongOrg = value; }
        }
        [SugarColumn()]
        public string InService
        {
            get { return inService; }
            set { inService = value; }
        }

    }
}
