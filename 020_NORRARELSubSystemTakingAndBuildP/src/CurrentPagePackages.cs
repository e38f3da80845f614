/*
 * Holds a destination's package totals for the current page and tells whether a package still has
 * to be built.
 */
namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    internal class CurrentPagePackages
    {
        public string DestOrgCode { get; set; }
        public string DestOrgName { get; set; }
        public int InnerTotalNum { get; set; }
        public double InnerTotalWeight { get; set; }
        public bool NeedBuildPackage
        {
            get
            {
                // True when either total is zero or negative. For example, 3 items with weight 0
                // still need building.
                return InnerTotalNum <= 0 || InnerTotalWeight <= 0;
            }
        }
    }
}
