/*
 * Uploads inbound load records (DeviceType 0, opCode 131) in batches of up to 100 under LoadList.
 * Before each payload, the search service is asked whether the current container already has a
 * record. If it has none, a container record is built from the batch's first load and placed at
 * the front of the batch.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Common;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class UpInTrackInfoUploader : GenericContainerUpLoader<UpCarInfo>
    {
        private string baseURLForSearch = string.Empty;

        /// <summary>
        /// This list is static, so container numbers found existing are shared by all instances for
        /// the life of the process.
        /// </summary>
        private static List<string> containerIds = new List<string>();

        public UpInTrackInfoUploader()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            TypeName = "进港上车";
            UploadIndex = 8;
            Init(o =>
            {
                o.ActionUrl = "/op/container/load/batch";
                o.PerUploadLength = 100;
                o.SqlWhereStr = " DeviceType = '0' and opCode = '131' ";
            });
        }

        protected override UpCarInfo BuildContainer(UpCarInfo entity)
        {
            // The built record gets a new Guid id, OpCode 130 and AuxOpCode "NEW". Its org codes
            // and station type come from the logged-in user, and its creator, next org, line and
            // frequency fields are copied from the given load.
            var container = new UpCarInfo();
            container.Id = System.Guid.NewGuid().ToString();
            container.ContainerNo = entity.ContainerNo;
            container.OpCode = "130";
            container.OrgCode = AuthManager.AuthUserInfo.StationId;
            container.AuxOpCode = "NEW";
            container.CreateOrgCode = AuthManager.AuthUserInfo.StationId;
            container.CreateTerminal = entity.CreateTerminal;
            container.CreateTime = CoreTime.GetSystemTime;
            container.CreateUserCode = entity.CreateUserCode;
            container.CreateUserName = entity.CreateUserName;
            container.OpOrgType = AuthManager.AuthUserInfo.StationType;
            container.NextOrgCode = entity.NextOrgCode;
            container.NextOrgName = entity.NextOrgName;
            container.LineNo = entity.LineNo;
            container.LineName = entity.LineName;
            container.FrequencyNo = entity.FrequencyNo;
            container.FrequencyName = entity.FrequencyName;
            container.ExpType = "40";
            container.DeviceType = "0";
            return container;
        }

        protected override object BuildUploadData(IList<UpCarInfo> batchList)
        {
            if (!IsExistsContainerRecord())
            {
                // Inserting at index 0 puts the container record ahead of the loads in the same
                // request, so a batch of 100 loads is sent as 101 entries.
                batchList.Insert(0, BuildContainer(batchList.First()));
            }
            return new { LoadList = batchList };
        }

        protected override bool IsExistsContainerRecord()
        {
            if (containerIds.Contains(ContainerNo))
            {
                return true;
            }
            var ret = NetHelper.SendJsonDataForSearch<BodyResponse<object>>($"{baseURLForSearch}/check/container/inCar",
                                          new { ContainerNo, OrgCode = AuthManager.AuthUserInfo.StationId, OpCode = "130", InOutFlag = "0" }, 10);
            // Unlike the package check, any non-null Data counts as an existing container; no
            // count is tested.
            if (ret != null && (ret.code == PdaHttpStatus.SERVER_SUCCESS || ret.code == PdaHttpStatus.RECORD_EXISTED) && ret.Data != null)
            {
                containerIds.Add(ContainerNo);
                return true;
            }
            return false;
        }
    }
}
