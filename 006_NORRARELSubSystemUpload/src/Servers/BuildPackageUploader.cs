/*
 * Uploads package-building records in batches of 100 to /op/container/addPackage/batch, with
 * upload order 3. Before a batch is wrapped as PackageList, the search service is asked whether
 * the container already has records. If it has none, a NEW header record built from the batch's
 * first entry is placed at the front. Containers found existing are kept in a static list shared
 * by all instances, so each of them is checked once per process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class BuildPackageUploader : GenericContainerUpLoader<OpRecordBuildPackageDetailInfo>
    {
        string baseURL = string.Empty;
        public BuildPackageUploader()
        {
            // The existence check uses the search service address, not the batch upload address.
            baseURL = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            TypeName = "建包";
            UploadIndex = 3;
            Init(
         i =>
         {
             i.ActionUrl = "/op/container/addPackage/batch";
             i.PerUploadLength = 100;
         });
        }

        protected override OpRecordBuildPackageDetailInfo BuildContainer(OpRecordBuildPackageDetailInfo entity)
        {
            // Only the destination org and ContainerNo come from the entity. The ID, time,
            // creating user and station come from the current session, and the remaining fields
            // are blanked or zeroed.
            var containerSignInfo = new OpRecordBuildPackageDetailInfo();
            containerSignInfo.Id = System.Guid.NewGuid().ToString();
            containerSignInfo.AuxOpCode = "NEW";
            containerSignInfo.CreateOrgCode = AuthManager.AuthUserInfo.StationCode;
            containerSignInfo.CreateOrgName = AuthManager.AuthUserInfo.StationName;
            containerSignInfo.CreateTerminal = BaseCommon.GetCreateTerminal();
            containerSignInfo.CreateTime = CoreTime.GetSystemTime;
            containerSignInfo.CreateUserCode = AuthManager.AuthUserInfo.UserCode;
            containerSignInfo.CreateUserName = AuthManager.AuthUserInfo.UserName;
            containerSignInfo.DestOrgCode = entity.DestOrgCode;
            containerSignInfo.DestOrgName = entity.DestOrgName;
            containerSignInfo.OpCode = ((int)OpCode.BuildPackage).ToString();
            containerSignInfo.OpOrgType = OpOrgType.BRANCH.ToString();
            containerSignInfo.OrgCode = "";
            containerSignInfo.ContainerNo = entity.ContainerNo;
            containerSignInfo.SourceOrgCode = "";
            containerSignInfo.WaybillNo = "";
            containerSignInfo.Weight = 0;
            containerSignInfo.WithMainRecord = false;
            return containerSignInfo;
        }

        /// <summary>
        /// Static, so the record of checked containers lasts across batches and uploader instances
        /// for the life of the process.
        /// </summary>
        static List<string> containerIds = new List<string>();

        protected override object BuildUploadData(IList<OpRecordBuildPackageDetailInfo> contailerList)
        {
            if (!IsExistsContainerRecord())
            {
                // Inserts into the caller's own list. First throws on an empty batch.
                contailerList.Insert(0, this.BuildContainer(contailerList.First()));
            }
            var uploadContainerList = new
            {
                PackageList = contailerList
            };
            return uploadContainerList;
        }

        protected override bool IsExistsContainerRecord()
        {
            if (containerIds.Contains(ContainerNo))
            {
                return true;
            }
            var bodyResponse = NetHelper.SendJsonDataForSearch<BodyResponse<PackageValidResult>>(string.Format("{0}/check/container/package", baseURL), new PackageValidateInput() { ContainerNo = ContainerNo }, 10);
            if (bodyResponse != null)
            {
                // Both the success and record-existed codes count, but only when the reply reports
                // at least one scanned item.
                if (bodyResponse.code == PdaHttpStatus.SERVER_SUCCESS || bodyResponse.code == PdaHttpStatus.RECORD_EXISTED)
                {
                    if (bodyResponse.Data != null && bodyResponse.Data.TotalNum > 0)
                    {
                        containerIds.Add(ContainerNo);
                        return true;
                    }
                }
            }
            return false;
        }

        public class PackageValidateInput
        {
            public string ContainerNo { get; set; }

            public OpCode OpCode
            {
                get
                {
                    return OpCode.BuildPackage;
                }
            }

            public string OrgCode
            {
                get
                {
                    // Read on each access from the logged-in user, so it reflects whoever is
                    // signed in when the request is serialized.
                    return AuthManager.AuthUserInfo.StationId;
                }
            }
        }

        public class PackageValidResult
        {
            /// <summary>
            /// 已扫描数量
            /// </summary>
            public int TotalNum { get; set; }

            /// <summary>
            /// 已扫描的总重量
            /// </summary>
            public double TotalWeight { get; set; }
        }
    }
}
