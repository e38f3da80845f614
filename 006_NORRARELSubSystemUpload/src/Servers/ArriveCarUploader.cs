/*
 * Configures the vehicle-arrival uploader with upload order 7, the /op/truck/batch endpoint and
 * batches of up to 100 records, each batch sent as the ExpOpRecordTruckList property of an
 * anonymous object.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class ArriveCarUploader : GenericUpLoader<ArriveCarInfo>
    {
        public ArriveCarUploader()
        {
            TypeName = "到车";
            UploadIndex = 7;
            Init(i =>
            {
                i.ActionUrl = "/op/truck/batch";
                i.PerUploadLength = 100;
            });
        }

        protected override object BuildUploadData(IList<ArriveCarInfo> batchList)
        {
            return new { ExpOpRecordTruckList = batchList };
        }
    }
}
