/*
 * Uploads NewOpRecordTakingInfo records through GenericStrUpLoader in batches of up to 100. A
 * whole-batch WEIGHT_CAN_NOT_CHANGE code, or a per-record detail starting with code 622, is
 * treated as success.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class TakingInfoUploader : GenericStrUpLoader<NewOpRecordTakingInfo>
    {
        public TakingInfoUploader()
        {
            TypeName = "揽收";
            UploadIndex = 2;
            Init(o =>
            {
                o.ActionUrl = "/op/taking/batch";
                o.PerUploadLength = 100;
            });
        }

        protected override object BuildUploadData(IList<NewOpRecordTakingInfo> batchList)
        {
            // WantedBillFlag is always sent as false alongside the records.
            return new { WantedBillFlag = false, TakingList = batchList };
        }

        protected override void AsloSuccessResult(string code, BatchResult result)
        {
            base.AsloSuccessResult(code, result);
            // For the whole-batch code, every record in ErrorList is appended to SuccessList as it
            // stands, and all errors and details are cleared.
            if (code == PdaHttpStatus.WEIGHT_CAN_NOT_CHANGE)
            {
                result.SuccessList.AddRange(result.ErrorList);
                result.ErrorList.Clear();
                result.ErrorDetails.Clear();
            }
            else if (result.ErrorDetails?.Count > 0)
            {
                string e622 = "Code:622,Message".ToUpper();
                // The keys are copied so entries can be removed from ErrorDetails inside the loop;
                // blank details are left untouched.
                foreach (var errorKey in result.ErrorDetails?.Keys.ToList())
                {
                    if (!string.IsNullOrWhiteSpace(result.ErrorDetails[errorKey]))
                    {
                        // Example: " Code:622,Message:x" trims and upper-cases to
                        // "CODE:622,MESSAGE:X", so that key leaves ErrorList, joins SuccessList
                        // and loses its detail.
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
}
