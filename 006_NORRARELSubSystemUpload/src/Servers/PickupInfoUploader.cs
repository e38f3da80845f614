/*
 * Uploads the pickup records (OpRecordPicking) in batches of up to 100 to /op/pickup, upload order 1.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class PickupInfoUploader : GenericUpLoader<PickingInfo>
    {
        public PickupInfoUploader()
        {
            TypeName = "取件";
            UploadIndex = 1;
            Init(o =>
            {
                o.ActionUrl = "/op/pickup";
                o.PerUploadLength = 100;
            });
        }

        protected override object BuildUploadData(IList<PickingInfo> batchList)
        {
            return new { PickupList = batchList };
        }
    }
}
