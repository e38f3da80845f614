/*
 * Data part of the service response returned by CheckPackageDetail, with weight, material,
 * employee, customer and DesSrcOrg.
 */
namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    public class PackageDetailValidateResult
    {
        public double Weight { get; set; }
        public string MeterialCode { get; set; }
        public string EmpCode { get; set; }
        public string CustomerId { get; set; }
        public string DesSrcOrg { get; set; }
    }
}
