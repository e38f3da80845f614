/*
 * Pairs a material type code with its name.
 */
namespace NORRAREL.SubSystem.Model
{
    public class AliPayMaterialType
    {
        public string TypeCode { get; set; }

        public string TypeName { get; set; }
    }
}
