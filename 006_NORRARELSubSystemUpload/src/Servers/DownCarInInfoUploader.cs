/*
 * Uploads the inbound unloading records (OpRecordDownCarIn) in batches of up to 100 to
 * /op/container/inboundUnload as inboundUnloadList, upload order 8.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    /// <summary>
    /// 进港 - 下车
    /// </summary>
    public class DownCarInInfoUploader : GenericUpLoader<DownCarInInfo>
    {
        public DownCarInInfoUploader()
        {
            TypeName = "进港下车";
            UploadIndex = 8;
            Init(o =>
            {
                o.ActionUrl = "/op/container/inboundUnload";
                o.PerUploadLength = 100;
            });
        }

        protected override object BuildUploadData(IList<DownCarInInfo> batchList)
        {
            return new { inboundUnloadList = batchList };
        }
    }
}
