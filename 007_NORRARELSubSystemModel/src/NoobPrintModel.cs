/*
 * Builds the request object for a cloud print call. The constructor fills command, version and a
 * request ID; BuildPersonalite then adds one task with one document, keyed by the waybill, whose
 * single content entry is copied from a JSON string. task stays null until BuildPersonalite runs,
 * so call it before serializing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Model
{
    public class NoobPrintModel
    {
        public string cmd { get; set; } = "print";
        public string version { get; set; } = "1.0";
        /// <summary>
        /// Dropping the four hyphens leaves 32 hex digits, new for each instance.
        /// </summary>
        public string requestID { get; set; } = Guid.NewGuid().ToString().Replace("-", "");
        public PrintTask task { get; set; }

        public NoobPrintModel()
        {
        }

        /// <summary>
        /// ALC50V3打印定制化
        /// </summary>
        public void BuildPersonalite(string waybill, string printjson)
        {
            dynamic json = JsonConvert.DeserializeObject<object>(printjson);
            #region 构建默认的数据脚手架
            task = new PrintTask()
            {
                taskID = requestID,
                preview = false,
                printer = "",
                previewType = "pdf",
                documents = new List<PrintDocuments>()
                {
                    new PrintDocuments()
                    {
                        documentID = waybill,contents = new List<PrintContents>()
                        {
                            new PrintContents()
                            {
                                // All three keys must exist in printjson; a missing key yields
                                // null, and calling ToString on it throws.
                                templateURL = json["templateURL"].ToString(),
                                signature = json["signature"].ToString(),
                                encryptedData = json["encryptedData"].ToString()
                            }
                        },
                        
                    }
                }
            };
            #endregion
        }
    }
}
