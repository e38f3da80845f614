/*
 * Reads the JSON settings strings that callers hand to this part (SorterAdpter.Init) into objects.
 */
using System.Web.Script.Serialization;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    public static class JsonHelper
    {
        public static T JSONToObject<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }
    }
}
