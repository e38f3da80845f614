/*
 * Gives every download record a virtual string Id that subclasses override.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class BaseDownloadInfo
    {
        public virtual string Id { get; set; }
    }
}
