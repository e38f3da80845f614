/*
 * Request body that CheckPackageDetail posts as JSON. Its ContainerNo and WaybillNo also go into
 * the log line.
 */
namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    public class PackageDetailValidateInput
    {
        public string ContainerNo { get; set; }
        public string InFlag { get; set; }
        public string IoType { get; set; }
        public string OrgCode { get; set; }
        public string WaybillNo { get; set; }
    }
}
