/*
 * Base for downloaded records, supplying a virtual Id that subclasses override to attach their own
 * mapping.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class BaseDownloadInfo
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public virtual string Id { get; set; }
    }
}
