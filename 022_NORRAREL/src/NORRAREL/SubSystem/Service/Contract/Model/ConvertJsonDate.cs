/*
 * Converts dates for Json.NET, writing them as yyyy-MM-dd HH:mm:ss. On reading, it accepts null,
 * native date tokens, or an object holding a "time" property in milliseconds since the Unix epoch.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class ConvertJsonDate : IsoDateTimeConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The format is set on each write before delegating, so every value this converter
            // writes uses it.
            DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            base.WriteJson(writer, value, serializer);
        }
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            int startDepth = reader.Depth;
            var Convertdatetime = new DateTime(1970, 1, 1);
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.TokenType == JsonToken.Date)
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            // Scans the tokens of this object, up to its own end, for a "time" property. For
            // example, 86400000 gives one day after the epoch. A missing, unparsable or
            // non-positive value leaves the epoch itself. The UTC result is returned in local time.
            while (reader.Read() && reader.Depth > startDepth)
            {
                if (reader.Value != null && "time" == reader.Value.ToString())
                {
                    reader.Read();
                    double time;
                    if (double.TryParse(reader.Value.ToString(), out time) && time > 0)
                        Convertdatetime = Convertdatetime.AddMilliseconds(time);
                }
            }

            return Convertdatetime.ToLocalTime();

        }
    }
}
