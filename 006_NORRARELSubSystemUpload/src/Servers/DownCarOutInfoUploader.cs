/*
 * Uploads the outbound unloading records (OpRecordArrivalDownCar) in batches of up to 100 to
 * /op/container/outboundUnload as outboundUnloadList, upload order 5.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    /// <summary>
    /// 出港 - 下车
    /// </summary>
    public class DownCarOutInfoUploader : GenericStrUpLoader<OpRecordArrivalDownCarInfo>
    {
        public DownCarOutInfoUploader()
        {
            TypeName = "出港下车";
            UploadIndex = 5;
            Init(o =>
            {
                o.ActionUrl = "/op/container/outboundUnload";
                o.PerUploadLength = 100;
            });
        }

        protected override object BuildUploadData(IList<OpRecordArrivalDownCarInfo> batchList)
        {
            return new { outboundUnloadList = batchList };
        }
    }
}
