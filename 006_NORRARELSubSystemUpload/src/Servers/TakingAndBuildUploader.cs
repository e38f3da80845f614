/*
 * Uploads combined taking-and-packaging records for the current container in batches of up to 100.
 * Before each payload is built, the search service is asked whether the container already has
 * package records; if it has none, the batch's first record carries OpCode 110 and the rest carry
 * 111. Failures are counted as successes for a whole-batch WEIGHT_CAN_NOT_CHANGE code or for a
 * per-record detail starting with code 622.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class TakingAndBuildUploader : GenericContainerUpLoader<OpRecordTakingAndBuildPackage>
    {
        private string baseURL = string.Empty;

        /// <summary>
        /// This list is static, so container numbers found existing are shared by every instance for
        /// the life of the process; nothing here clears it.
        /// </summary>
        private static List<string> containerIds = new List<string>();

        public TakingAndBuildUploader()
        {
            baseURL = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            TypeName = "揽建(环保袋揽建)合一";
            UploadIndex = 3;
            Init(o =>
            {
                o.ActionUrl = "/op/takingAndPackage";
                o.PerUploadLength = 100;
            });
        }

        protected override OpRecordTakingAndBuildPackage BuildContainer(OpRecordTakingAndBuildPackage entity)
        {
            return new OpRecordTakingAndBuildPackage();
        }

        protected override object BuildUploadData(IList<OpRecordTakingAndBuildPackage> batchList)
        {
            foreach (var item in batchList)
            {
                item.OpCode = "111";
            }
            // Example: for a container with no package records, a batch of three is sent as 110,
            // 111, 111. Once that container number is cached, later batches stay all 111.
            if (!IsExistsContainerRecord())
            {
                batchList.First().OpCode = "110";
            }
            return new { TakingAndPackageList = batchList };
        }

        protected override bool IsExistsContainerRecord()
        {
            if (containerIds.Contains(ContainerNo))
            {
                return true;
            }
            var ret = NetHelper.SendJsonDataForSearch<BodyResponse<PackageValidResult>>($"{baseURL}/check/container/package",
                new PackageValidateInput { ContainerNo = ContainerNo },
                10);
            if (ret != null)
            {
                // The container counts as existing only when the code is success or RECORD_EXISTED
                // and the reply reports more than zero packages.
                if ((ret.code == PdaHttpStatus.SERVER_SUCCESS || ret.code == PdaHttpStatus.RECORD_EXISTED) && (ret.Data != null && ret.Data.TotalNum > 0))
                {
                    containerIds.Add(ContainerNo);
                    return true;
                }
            }

            return false;
        }
        protected override void AsloSuccessResult(string code, BatchResult result)
        {
            base.AsloSuccessResult(code, result);
            if (code == PdaHttpStatus.WEIGHT_CAN_NOT_CHANGE)
            {
                result.SuccessList.AddRange(result.ErrorList);
                result.ErrorList.Clear();
                result.ErrorDetails.Clear();
            }
            else if (result.ErrorDetails?.Count > 0)
            {
                string e622 = "Code:622,Message".ToUpper();
                // A detail whose trimmed, upper-cased text starts with "CODE:622,MESSAGE" moves
                // its key to SuccessList once, out of ErrorList and out of ErrorDetails. The keys
                // are copied first because the dictionary changes during the loop.
                foreach (var errorKey in result.ErrorDetails?.Keys.ToList())
                {
                    if (!string.IsNullOrWhiteSpace(result.ErrorDetails[errorKey]))
                    {
                        if (result.ErrorDetails[errorKey].Trim().ToUpper().StartsWith(e622))
                        {
                            if (!result.SuccessList.Contains(errorKey))
                            {
                                result.SuccessList.Add(errorKey);
                            }
                            if (result.ErrorList.Contains(errorKey))
                            {
                                result.ErrorList.Remove(errorKey);
                            }
                            result.ErrorDetails.Remove(errorKey);
                        }
                    }
                }
            }
        }
    }

    public class PackageValidResult
    {
        public int TotalNum { get; set; }

        public double TotalWeight { get; set; }
    }

    public class PackageValidateInput
    {
        public string ContainerNo { get; set; }

        /// <summary>
        /// These getters fix OpCode to OpCode.Package and OrgCode to the logged-in user's StationId
        /// for every check, so callers set only ContainerNo.
        /// </summary>
        public Mdm.Contract.OpCode OpCode { get { return Mdm.Contract.OpCode.Package; } }

        public string OrgCode { get { return AuthManager.AuthUserInfo.StationId; } }
    }
}
