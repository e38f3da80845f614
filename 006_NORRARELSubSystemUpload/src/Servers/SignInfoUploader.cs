/*
 * Uploads signature records whose OpCode is 745 in batches of up to 100 under
 * ExpOpRecordSignatureList. It applies the same 609/612 reclassification as SignErrorInfoUploader:
 * a matching batch code or a matching per-record detail prefix turns those failures into
 * successes.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class SignInfoUploader : GenericUpLoader<SignatureInfo>
    {
        public SignInfoUploader()
        {
            TypeName = "正常签收";

            Init(o =>
            {
                o.ActionUrl = "/op/normalSignature/batch";
                o.PerUploadLength = 100;
                // The OpCode filter splits the shared SignatureInfo records between this uploader
                // and the 746 uploader.
                o.SqlWhereStr = " OpCode = '745' ";
            });
        }

        protected override object BuildUploadData(IList<SignatureInfo> batchList)
        {
            return new { ExpOpRecordSignatureList = batchList };
        }

        protected override void AsloSuccessResult(string code, BatchResult result)
        {
            base.AsloSuccessResult(code, result);
            // For a whole-batch 612 or 609, every record in ErrorList is appended to SuccessList
            // and the errors are cleared.
            if (code == "612"||
                code == "609")
            {
                result.SuccessList.AddRange(result.ErrorList);
                result.ErrorList.Clear();
                result.ErrorDetails.Clear();
            }
            else if (result.ErrorDetails?.Count > 0)
            {
                string e609 = "Code:609,Message".ToUpper();
                string e612 = "Code:612,Message".ToUpper();
                // The keys are copied before the loop because matching entries are removed from
                // ErrorDetails while it runs.
                foreach(var errorKey in result.ErrorDetails?.Keys.ToList())
                {
                    if (!string.IsNullOrWhiteSpace(result.ErrorDetails[errorKey]))
                    {
                        if(result.ErrorDetails[errorKey].Trim().ToUpper().StartsWith(e609)||
                            result.ErrorDetails[errorKey].Trim().ToUpper().StartsWith(e612))
                        {
                            // Each matching key is added to SuccessList at most once, removed from
                            // ErrorList if present, and then dropped from ErrorDetails.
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
