/*
 * Data part of CheckPackage's response: the container's destination, its item count and its total
 * weight.
 */
namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    public class PackageValidateResult
    {
        public string DestOrgCode { get; set; }
        public string DestOrgName { get; set; }
        public int TotalNum { get; set; }
        public double TotalWeight { get; set; }
    }
}
