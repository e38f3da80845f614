/*
 * Represents one special bill rule in the specialbill table: a prefix and a waybill length, plus
 * status, two extra values and a version, each in a private field behind a pass-through property.
 */
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 特殊单号前缀规则
    /// </summary>
    [SugarTable("specialbill")]
   public class SpecialBillInfo:BaseDownloadInfo
    {
        private string id;
        private string prefix;
        private int waybillLength;
        private string status;
        private int extend1;
        private string extend2;
        private long versionNo;

        /// <summary>
        /// No primary-key attribute is set on this Id.
        /// </summary>
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }
        /// <summary>
        /// An int that reads 0 when never set; nothing here checks it against the length of Prefix.
        /// </summary>
        public int WaybillLength
        {
            get { return waybillLength; }
            set { waybillLength = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public int Extend1
        {
            get { return extend1; }
            set { extend1 = value; }
        }
        public string Extend2
        {
            get { return extend2; }
            set { extend2 = value; }
        }
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }

    }
}
