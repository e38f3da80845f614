/*
 * Converts dates to and from JSON and defines constants for operation codes. CommonConvertJsonDate
 * writes dates as yyyy-MM-dd HH:mm:ss. It reads a null, a date string parsed by the base
 * converter, or an object that carries milliseconds under a time property.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 通用JSON转换日期格式
    /// </summary>
    public class CommonConvertJsonDate:IsoDateTimeConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            base.WriteJson(writer, value, serializer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            int sp = reader.Depth;
            DateTime? dt = new DateTime(1970, 1, 1);
            //空的
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            if (reader.TokenType == JsonToken.String)
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            // Scans the following tokens for a time property, whose value counts milliseconds from
            // 1970-01-01. For example, 86400000 gives 1970-01-02, which ToLocalTime treats as UTC
            // and shifts to the local zone.
            while (reader.Depth >= sp && reader.Read() && !(reader.TokenType == JsonToken.EndObject && reader.Depth == sp))
            {
                if (reader.Value != null && "time" == reader.Value.ToString())
                {
                    reader.Read();
                    dt = dt.Value.AddMilliseconds(Convert.ToInt64(reader.Value));
                }
            }
            return dt.Value.ToLocalTime();
        }      
    }
    /// <summary>
    /// 业务编号类型
    /// </summary>
    public class AuxOpCodeType
    {
        /// <summary>
        /// NEW
        /// </summary>
        public const string NEW = "NEW";

        /// <summary>
        /// UPDATE
        /// </summary>
        public const string UPDATE = "UPDATE";
        /// <summary>
        /// DELETE
        /// </summary>
        public const string DELETE = "DELETE";
        /// <summary>
        /// SELECT
        /// </summary>
        public const string SELECT = "SELECT";

    }
}
