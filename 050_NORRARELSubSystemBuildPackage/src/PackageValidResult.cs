/*
 * Bag-check reply data, deserialized inside the BodyResponse that CheckPackage returns. It gives
 * the destination code and name plus the total count and weight, and any field the backend omits
 * stays null or zero.
 */
namespace NORRAREL.SubSystem.BuildPackage
{
    public class PackageValidResult
    {
        /// <summary>
        /// 目的网点7位
        /// </summary>
        public string DestOrgCode
        {
            get; set;
        }
        /// <summary>
        /// 目的网点
        /// </summary>
        public string DestOrgName
        {
            get; set;
        }

        /// <summary>
        /// 总包数
        /// </summary>
        public int TotalNum
        {
            get; set;
        }

        /// <summary>
        /// 总重量
        /// </summary>
        public double TotalWeight
        {
            get; set;
        }
    }
}
