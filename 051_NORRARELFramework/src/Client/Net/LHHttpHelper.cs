/*
 * Posts an object as JSON and reads the reply into a ResultMap. The data part stays raw JSON until
 * the caller converts it to a type with GetDefaultData.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 安全中心接口：提交 JSON，应答 {"status":200,"msg":"...","data":...}
    /// </summary>
    public static class LHHttpHelper
    {
        public static ResultMap SendJsonData(string url, object data)
        {
            // Uses NetHelper's 30-second default timeout and no extra headers.
            return NetHelper.SendJsonDataForSearch<ResultMap>(url, data);
        }
    }

    public class ResultMap
    {
        public int status { get; set; }

        public string msg { get; set; }

        public JToken data { get; set; }

        public T GetDefaultData<T>()
        {
            // A missing data field gives default(T), such as null for a class or 0 for int;
            // otherwise Json.NET converts the token and throws if the shape does not fit.
            return data == null ? default(T) : data.ToObject<T>();
        }
    }

    /// <summary>
    /// 站点系统参数（安全中心接口的字段）
    /// </summary>
    public class CTSysParams
    {
        public int id { get; set; }
        public string stationId { get; set; }
        public bool pilot { get; set; }
        public string parKey { get; set; }
        public string parValue { get; set; }
        public int isUser { get; set; }
        public string remark { get; set; }
        public string userRange { get; set; }
    }
}
