/*
 * Stand-in for the backend: the store of the stand-in server. It keeps every record posted to the
 * server, grouped by path family (e.g. "/op/taking") and keyed by the record's own key (waybill
 * number, else container number, else id), in memory. Each record gets the time it arrived in
 * "__time", which the checks use. Everything it holds is listed by GET /__store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class Store
    {
        private readonly Dictionary<string, Dictionary<string, JObject>> families = new Dictionary<string, Dictionary<string, JObject>>();
        private int counter;

        /// <summary>Reads a field whatever its case ("waybillNo", "WaybillNo").</summary>
        public static string Get(JObject o, params string[] names)
        {
            foreach (var name in names)
            {
                var value = o?.GetValue(name, StringComparison.OrdinalIgnoreCase);
                if (value != null && value.Type != JTokenType.Null && value.Type != JTokenType.Object && value.Type != JTokenType.Array && value.ToString() != "")
                    return value.ToString();
            }
            return null;
        }

        public static string KeyOf(JObject record) => Get(record, "waybillNo", "billCode", "containerNo", "deviceNo", "id");

        public static string OrgOf(JObject record) => Get(record, "orgCode", "opOrgCode", "createOrgCode", "stationId");

        public static string UserOf(JObject record) => Get(record, "createUserCode", "empCode", "userCode", "opEmpCode");

        /// <summary>Stores the record under its key (a running number when it has none) and returns the key.</summary>
        public string Put(string family, JObject record, string key = null)
        {
            lock (families)
            {
                key = key ?? KeyOf(record) ?? (++counter).ToString();
                if (!families.TryGetValue(family, out var records))
                    families[family] = records = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
                records[key] = record = (JObject)record.DeepClone();
                record["__time"] = DateTime.Now;
                return key;
            }
        }

        public bool Remove(string family, string key)
        {
            lock (families)
                return key != null && families.TryGetValue(family, out var records) && records.Remove(key);
        }

        public JObject Find(string family, string key)
        {
            lock (families)
                return key != null && families.TryGetValue(family, out var records) && records.TryGetValue(key, out var record) ? record : null;
        }

        public List<JObject> All(params string[] familyNames)
        {
            lock (families)
                return familyNames.Where(families.ContainsKey).SelectMany(f => families[f].Values).ToList();
        }

        public JObject Dump(string family)
        {
            lock (families)
            {
                var result = new JObject();
                foreach (var f in families.Where(f => family == null || f.Key == family))
                    result[f.Key] = new JObject(f.Value.Select(r => new JProperty(r.Key, r.Value)));
                return result;
            }
        }
    }
}
