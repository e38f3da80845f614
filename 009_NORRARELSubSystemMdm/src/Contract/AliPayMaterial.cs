/*
 * Plain data record pairing a material id with its name, with no persistence mapping.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class AliPayMaterial
    {
        /// <summary>
        /// 物料Id
        /// </summary>
        public string MaterId { get; set; }
        /// <summary>
        /// 物料名称
        /// </summary>
        public string MaterName { get; set; }
    }
}
