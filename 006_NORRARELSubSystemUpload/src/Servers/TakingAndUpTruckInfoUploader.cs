/*
 * Uploads combined taking-and-loading records in batches of 20 under takingAndLoadList, then
 * reclassifies failures. A whole-batch WEIGHT_CAN_NOT_CHANGE code turns every failed record into a
 * success, and any record whose error detail starts with code 622 moves to the success list.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class TakingAndUpTruckInfoUploader : GenericUpLoader<OpRecordTakingAndUpTruckInfo>
    {
        public TakingAndUpTruckInfoUploader()
        {
            TypeName = "揽发合一";
            UploadIndex = 2;
            Init(o =>
            {
                o.ActionUrl = "/op/takingAndLoad";
                // Batches here hold 20 records, not the 100 used by the other uploaders.
                o.PerUploadLength = 20;
            });
        }

        protected override object BuildUploadData(IList<OpRecordTakingAndUpTruckInfo> batchList)
        {
            return new { takingAndLoadList = batchList };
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
                // The keys are copied first so entries can be removed from ErrorDetails inside the
                // loop; blank details are skipped.
                foreach (var errorKey in result.ErrorDetails?.Keys.ToList())
                {
                    if (!string.IsNullOrWhiteSpace(result.ErrorDetails[errorKey]))
                    {
                        // The test uses the trimmed, upper-cased detail, so "code:622,message:x"
                        // matches. The key is then added to SuccessList only if it is not already
                        // there.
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
