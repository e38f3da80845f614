/*
 * Uploads signature records whose OpCode is 746 in batches of up to 100, wrapped under
 * ExpOpRecordSignatureList. After each batch, failures are reclassified: a whole-batch code of 609
 * or 612, or a record whose error detail starts with either code, counts as a success.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class SignErrorInfoUploader : GenericUpLoader<SignatureInfo>
    {
        public SignErrorInfoUploader()
        {
            TypeName = "异常签收";

            Init(o =>
            {
                o.ActionUrl = "/op/abnormalSignature/batch";
                o.PerUploadLength = 100;
                // This filter keeps these rows apart from SignInfoUploader, which reads the same
                // SignatureInfo records with OpCode 745.
                o.SqlWhereStr = " OpCode = '746' ";
            });
        }

        protected override object BuildUploadData(IList<SignatureInfo> batchList)
        {
            return new { ExpOpRecordSignatureList = batchList };
        }

        protected override void AsloSuccessResult(string code, BatchResult result)
        {
            base.AsloSuccessResult(code, result);
            // For a whole-batch 612 or 609, every failed record moves to SuccessList and all error
            // details are dropped.
            if (code == "612" ||
                code == "609")
            {
                result.SuccessList.AddRange(result.ErrorList);
                result.ErrorList.Clear();
                result.ErrorDetails.Clear();
            }
            else if (result.ErrorDetails?.Count > 0)
            {
                //特殊处理
                string e609 = "Code:609,Message".ToUpper();
                string e612 = "Code:612,Message".ToUpper();
                // The keys are copied to a list first because entries are removed from
                // ErrorDetails inside the loop.
                foreach (var errorKey in result.ErrorDetails?.Keys.ToList())
                {
                    if (!string.IsNullOrWhiteSpace(result.ErrorDetails[errorKey]))
                    {
                        // The match ignores case and outer spaces, so " code:609,message:x"
                        // becomes "CODE:609,MESSAGE:X" and matches; "Code:609, Message" with a
                        // space does not.
                        if (result.ErrorDetails[errorKey].Trim().ToUpper().StartsWith(e609) ||
                            result.ErrorDetails[errorKey].Trim().ToUpper().StartsWith(e612))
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
