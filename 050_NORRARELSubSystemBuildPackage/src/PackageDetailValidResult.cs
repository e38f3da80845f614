/*
 * Item-check reply data returned inside CheckPackageDetail's BodyResponse. It binds by property
 * name, so the backend field must match DesOrgCode (case-insensitively) to be filled.
 */
namespace NORRAREL.SubSystem.BuildPackage
{
    /// <summary>
    /// 建包校验结果
    /// </summary>
    public class PackageDetailValidResult
    {
        /// <summary>
        /// 重量
        /// </summary>
        public double Weight
        {
            get; set;
        }

        /// <summary>
        /// 转发标识
        /// </summary>
        public string InFlag
        {
            get; set;
        }

        /// <summary>
        /// 目的网点编码
        /// </summary>
        public string DesOrgCode
        {
            get; set;
        }
    }
}
