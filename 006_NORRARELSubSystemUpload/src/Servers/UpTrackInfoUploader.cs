/*
 * Selects device type 1, opCode 131 scan records with no business type code and posts them in
 * batches of up to 100 to the container load endpoint. Before each batch is wrapped for sending,
 * the container is looked up in a static cache and, on a miss, checked by a remote search call. If
 * it is not confirmed as existing, a creation record built from the batch's first row goes at the
 * head of the batch. The static cache is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Upload.Servers
{
    /// <summary>
    /// 出港 - 上车
    /// </summary>
    public class UpTrackInfoUploader : GenericContainerUpLoader<UpCarInfo>
    {
        //查询接口的根路径
        private string baseURLForSearch = string.Empty;
        /// <summary>
        /// Container numbers found existing. Entries are only ever added, and List.Contains scans
        /// linearly.
        /// </summary>
        private static List<string> containerIds = new List<string>();
        public UpTrackInfoUploader()
        {
            // The null-conditional leaves the root as null when the service element is absent, so
            // the check URL would then start with "/check".
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            TypeName = "出港上车";
            UploadIndex = 4;
            Init(o =>
            {
                o.ActionUrl = "/op/container/load/batch";
                o.PerUploadLength = 100;
                o.SqlWhereStr = @" DeviceType = '1' and opCode = '131' and ifnull(businessTypeCode,'') = '' ";
            });
        }

        /// <summary>
        /// Makes an opCode 130, AuxOpCode NEW record with a fresh Guid id. It takes station and org
        /// type from the signed-in user and copies container, next org, line and frequency fields
        /// from the given row.
        /// </summary>
        protected override UpCarInfo BuildContainer(UpCarInfo entity)
        {
            var container = new UpCarInfo
            {
                Id = Guid.NewGuid().ToString(),
                ContainerNo = entity.ContainerNo,
                OpCode = 130 + "",
                OrgCode = AuthManager.AuthUserInfo.StationId,
                AuxOpCode = "NEW",
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateTerminal = entity.CreateTerminal,
                CreateTime = CoreTime.GetSystemTime,
                CreateUserCode = entity.CreateUserCode,
                CreateUserName = entity.CreateUserName,
                OpOrgType = AuthManager.AuthUserInfo.StationType,
                NextOrgCode = entity.NextOrgCode,
                NextOrgName = entity.NextOrgName,
                LineNo = entity.LineNo,
                LineName = entity.LineName,
                FrequencyNo=entity.FrequencyNo,
                FrequencyName=entity.FrequencyName,
                ExpType = 40.ToString(),
                DeviceType="1",
            };
            return container;
        }        

        protected override object BuildUploadData(IList<UpCarInfo> batchList)
        {
            // The creation record is inserted into the caller's list itself. First() throws if the
            // batch is empty.
            if (!this.IsExistsContainerRecord())
            {
                batchList.Insert(0, this.BuildContainer(batchList.First()));
            }
            return new
            {
                LoadList = batchList
            };
        }

        protected override bool IsExistsContainerRecord()
        {
            // A cache hit returns true without any request.
            if (containerIds.Contains(ContainerNo))
            {
                return true;
            }
            var response = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(string.Format("{0}/check/container/inCar", baseURLForSearch),
                new
                {
                    ContainerNo = ContainerNo,
                    OrgCode = AuthManager.AuthUserInfo.StationId,
                    OpCode = 130.ToString(),
                    InOutFlag = "1"
                },
                10
            );
            // Both success and record-existed codes count as existing, but only when Data is
            // non-null.
            if (response != null && (response.code == PdaHttpStatus.SERVER_SUCCESS || response.code == PdaHttpStatus.RECORD_EXISTED) && response.Data != null)
            {
                containerIds.Add(ContainerNo);
                return true;
            }
            return false;
        }
    }
}
