/*
 * Carries the weight, material, employee, customer and DesSrcOrg details for one scanned package
 * record.
 */
namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    internal class CurrentPackageDetail
    {
        public double Weight { get; set; }
        public string MeterialCode { get; set; }
        public string EmpCode { get; set; }
        public string EmpName { get; set; }
        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string DesSrcOrg { get; set; }
    }
}
