/*
 * Uploads the hand-out records (BillSendingInfo) in batches of up to 100 to /op/handon/batch as
 * ExpOpRecordHandonList, upload order 9.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class SendInfoUploader : GenericUpLoader<BillSendingInfo>
    {
        public SendInfoUploader()
        {
            TypeName = "派件";
            UploadIndex = 9;
            Init(o =>
            {
                o.ActionUrl = "/op/handon/batch";
                o.PerUploadLength = 100;
            });
        }

        protected override object BuildUploadData(IList<BillSendingInfo> batchList)
        {
            return new { WantedBillFlag = false, ExpOpRecordHandonList = batchList };
        }
    }
}
