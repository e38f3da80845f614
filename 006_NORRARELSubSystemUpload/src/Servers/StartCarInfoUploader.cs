/*
 * Uploads StartCarInfo records to the truck batch endpoint in groups of up to 100, wrapped under
 * ExpOpRecordTruckList, with UploadIndex 6 and no extra row filter or result handling.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class StartCarInfoUploader : GenericUpLoader<StartCarInfo>
    {

        public StartCarInfoUploader()
        {
            TypeName = "发车";
            UploadIndex = 6;
            Init(o =>
            {
                o.ActionUrl = "/op/truck/batch";
                o.PerUploadLength = 100;
            });
        }

        protected override object BuildUploadData(IList<StartCarInfo> batchList)
        {
            return new { ExpOpRecordTruckList = batchList };
        }
    }
}
