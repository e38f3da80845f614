/*
 * A record that ties a site code and name to the organisation code in ReWholeOrgCode, stored by
 * SqlSugar in the websiterelationbinding table. It extends BaseDownloadInfo, carries a status and
 * a version number, and each property is a plain field-backed accessor.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    [SqlSugar.SugarTable("websiterelationbinding")]
    public class WebSiteRelationBindingInfo : BaseDownloadInfo
    {   
        /// <summary>
        /// The Id override is flagged as the primary key, so SqlSugar identifies rows of this table
        /// by it when updating or deleting.
        /// </summary>
        private string id;   
        /// <summary>
        /// id
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            set{ id=value;}
            get{return id;}
        }

        private string code;   
        /// <summary>
        /// 站点编码
        /// </summary>
        public string Code
        {
            set{ code=value;}
            get{return code;}
        }

        private string name;   
        /// <summary>
        /// 站点名称
        /// </summary>
        public string Name
        {
            set{ name=value;}
            get{return name;}
        }

        private string reWholeOrgCode;   
        /// <summary>
        /// 对应收派部编码
        /// </summary>
        public string ReWholeOrgCode
        {
            set{ reWholeOrgCode=value;}
            get{return reWholeOrgCode;}
        }

        private string status;   
        /// <summary>
        /// 状态(启用/停用，默认启用，应该是启用为1，停用为2)
        /// </summary>
        public string Status
        {
            set{ status=value;}
            get{return status;}
        }

        private long versionNo;   
        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo
        {
            set{ versionNo=value;}
            get{return versionNo;}
        }
           


    }
}
