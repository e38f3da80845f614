/*
 * Stand-in for the backend: the lookups of the slip and label printing views (021, 025).
 * Return slips go back to the station that took the parcel (its /op/taking record); a station's
 * three-segment code is its branch part and its own part, "210-001". Addresses are parsed into
 * province, city and district, a mobile number and a name, and routed to the station whose name
 * (less "网点") they mention. Bag labels: each bag rule of the station owes BagQuota labels a day,
 * less those printed today (a bag's name is the rule's name and number, "华南包-1"); printing
 * hands out bag numbers B+9 digits, kept for the history. Alipay (034): the materials of each code
 * type and the service orders come from data/alipay.json; binding a code to a material hands back
 * its order with the waybill number (the code itself for a personalised code, a new 779+9 digits
 * for a blank one), the station its address routes to and the label's print data (the order as
 * base64, signed with its SHA-1).
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public static partial class Program
    {
        private const int BagQuota = 5;
        private static int bagSequence;

        private static JObject Printing(string path, JObject request, JToken body)
        {
            string bill = Store.Get(request, "waybillNo");
            string org = Store.Get(request, "orgCode");
            switch (path)
            {
                case "/newReturnAndforward/destOrgCodeAndEmployee":
                    var taking = store.All("/op/taking", "/op/takingAndPackage", "/op/takingAndLoad").FirstOrDefault(r => string.Equals(Store.KeyOf(r), bill, StringComparison.OrdinalIgnoreCase));
                    if (taking == null) return Body("200", "成功", null);
                    var back = (JObject)taking.DeepClone();
                    back.Remove("__time");
                    back["destOrgCode"] = Store.OrgOf(taking);
                    back["destOrgName"] = Store.Get(Station(Store.OrgOf(taking)), "Name");
                    back["threeCode"] = ThreeCode(Store.OrgOf(taking));
                    back["empName"] = Store.Get(taking, "empName", "createUserName");
                    back["takingEmpCode"] = Store.Get(taking, "empCode", "createUserCode");
                    return Body("200", "成功", back);
                case "/newReturnAndforward/getThreeCode":
                    return Body("200", "成功", new JObject { ["threeCode"] = ThreeCode(Store.Get(request, "destOrgCode")) });
                case "/newReturnAndforward/uploadExpReturn":
                    return Posted(path, body, request);
                case "/newReturnAndforward/getExpReturn":
                    return Body("200", "成功", Held("/newReturnAndforward/uploadExpReturn", bill));
                case "/external/delayPrint":
                    // The uploaded change of address, in the fields of the reprint's reply; the sender from what the
                    // store holds for the waybill, as the upload's reply has it.
                    var moved = store.Find("/external/forWardUpload", bill);
                    var sent = Merged(bill);
                    return Body("200", "成功", moved == null ? null : new JObject
                    {
                        ["waybillNo"] = Store.KeyOf(moved), ["opOrgCode"] = Store.OrgOf(moved), ["opTime"] = ((DateTime)moved["__time"]).ToString("yyyy-MM-dd HH:mm:ss"),
                        ["threeCode"] = Store.Get(moved, "threeCode"), ["desOrgCode"] = Store.Get(moved, "desOrgCode"), ["inputWeight"] = Store.Get(moved, "inputWeight"),
                        ["linkman"] = Store.Get(moved, "linkman"), ["contactWay"] = Store.Get(moved, "contactWay"),
                        ["receiverDetailAddress"] = string.Concat(Store.Get(moved, "province"), Store.Get(moved, "city"), Store.Get(moved, "region"), Store.Get(moved, "detail")),
                        ["sender"] = Store.Get(sent, "sender"), ["senderTel"] = Store.Get(sent, "senderTel"), ["senderDetailAddress"] = Store.Get(sent, "senderDetailAddress"),
                    });
                case "/external/query/smartParse.action":
                    return Body("200", "成功", ParseAddress(Store.Get(request, "detailAddress") ?? ""));
                case "/bagPrint/getBagRuleList":
                case "/bagPrint/printRecords":
                    var names = (Store.Get(request, "packageName") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    var rules = BagRows(org).Where(r => names.Length == 0 || names.Contains((string)r["packageName"]))
                        .Where(r => path.EndsWith("getBagRuleList") ? (long)r["NotprintNum"] > 0 : (long)r["printNum"] > 0).ToList();
                    return Page(rules, request);
                case "/bagPrint/getPrintNum":
                    return Body("200", "成功", new JObject { ["totalNum"] = BagRows(org).Sum(r => (long)r["NotprintNum"]) });
                case "/bagPrint/print":
                    var printed = new JArray();
                    foreach (var entry in (request["list"] as JArray ?? new JArray()).OfType<JObject>())
                        for (long i = 0; i < ((long?)entry["printNum"] ?? 0); i++)
                        {
                            var label = (JObject)entry.DeepClone();
                            label.Remove("printNum");
                            label["waybillNo"] = "B" + (900000000 + System.Threading.Interlocked.Increment(ref bagSequence));
                            label["printSequence"] = i + 1;
                            label["ExpireTime"] = label["expireDateTime"] = DateTime.Now.AddDays(10).ToString("yyyy-MM-dd HH:mm:ss");
                            label["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            label["status"] = "已打印";
                            store.Put(path, label);
                            printed.Add(label);
                        }
                    return Body("200", "成功", printed);
                default: // /bagPrint/queryBagPrintList
                    var bills = (bill ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    string from = Store.Get(request, "printStartDate") ?? "", to = Store.Get(request, "printEndDate") ?? "9";
                    var history = store.All("/bagPrint/print").Where(r => Store.OrgOf(r) == org)
                        .Where(r => bills.Length > 0 ? bills.Contains(Store.KeyOf(r)) : string.CompareOrdinal((string)r["createTime"], from) >= 0 && string.CompareOrdinal((string)r["createTime"], to) <= 0)
                        .Select(r => { var o = (JObject)r.DeepClone(); o.Remove("__time"); return o; }).Reverse().ToList();
                    return Page(history, request);
            }
        }

        private static JObject Alipay(string path, JObject request)
        {
            var seed = JObject.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(dataFolder, "alipay.json")));
            if (path.EndsWith("/getAlipayitem"))
                return Body("200", "成功", seed["materials"][Store.Get(request, "Itemstyle") ?? ""] ?? new JObject());
            var model = request["Model"] as JObject ?? request;
            string flag = Store.Get(model, "barFlag"), barCode = Store.Get(model, "barCode");
            var materials = (JObject)seed["materials"][flag == "XKM" ? "1" : flag == "MIX" ? "2" : "0"];
            if (materials[Store.Get(model, "itemId") ?? ""] == null)
                return Body("601", "物料编码不存在", null);
            var held = Held(path, barCode);
            if (held != null)
                return Body("200", "成功", held);
            var order = (JObject)seed["orders"].OfType<JObject>().FirstOrDefault(o => string.Equals(Store.Get(o, "BarCode"), barCode, StringComparison.OrdinalIgnoreCase))?.DeepClone();
            if (order == null)
                return Body("604", barCode + "未找到支付宝服务订单", null);
            order["LogisticsNo"] = flag == "GXM" ? barCode : flag == "MIX" ? Store.Get(model, "Province") : "779" + (System.Threading.Interlocked.Increment(ref bagSequence) % 1000000000).ToString("D9");
            order["ItemId"] = Store.Get(model, "itemId");
            order["ItemName"] = (string)materials[Store.Get(model, "itemId")];
            order["Amount"] = 1;
            order["DesOrgcode"] = Store.Get(ParseAddress(Store.Get(order, "ToProvince") + Store.Get(order, "ToCity") + Store.Get(order, "ToDistrict") + Store.Get(order, "ToAddress")), "destOrgCode");
            order["Datoubi"] = ThreeCode(Store.Get(order, "DesOrgcode"));
            string encrypted = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(order.ToString(Newtonsoft.Json.Formatting.None)));
            string signature = BitConverter.ToString(System.Security.Cryptography.SHA1.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(encrypted))).Replace("-", "");
            order["PrintData"] = new JObject { ["templateURL"] = $"http://127.0.0.1:{port}/norrarelAlipayZfb/template/{flag}", ["signature"] = signature, ["encryptedData"] = encrypted }.ToString(Newtonsoft.Json.Formatting.None);
            order["orgCode"] = Store.Get(model, "orgCode");
            store.Put(path, order, barCode);
            return Body("200", "成功", order);
        }

        private static JObject Held(string family, string bill)
        {
            var held = (JObject)store.Find(family, bill)?.DeepClone();
            held?.Remove("__time");
            return held;
        }

        private static string ThreeCode(string code) => code != null && code.Length == 6 ? code.Substring(0, 3) + "-" + code.Substring(3) : code;

        /// <summary>The station's bag rules, with the labels printed today and those still owed.</summary>
        private static System.Collections.Generic.List<JObject> BagRows(string org)
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            return masterData["/bagRole/getBagRule/BagRuleDownload"].OfType<JObject>().Where(r => Store.Get(r, "PackageOrgCode") == org).Select(r =>
            {
                string dest = Store.Get(r, "DestOrgCode");
                long done = store.All("/bagPrint/print").Count(p => Store.OrgOf(p) == org && Store.Get(p, "takeApartOrgCode") == dest && ((string)p["createTime"]).StartsWith(today));
                return new JObject
                {
                    ["waybillNo"] = "", ["packageName"] = Store.Get(r, "BuildPageName") + "-" + Store.Get(r, "BuildDetailId"), ["websiteCode"] = dest,
                    ["takeApartOrgName"] = Store.Get(Station(dest), "Name"), ["NotprintNum"] = Math.Max(0, BagQuota - done), ["printNum"] = done,
                };
            }).ToList();
        }

        private static JObject Page(System.Collections.Generic.List<JObject> rows, JObject request)
        {
            long page = long.TryParse(Store.Get(request, "page"), out var p) ? Math.Max(p, 1) : 1;
            long size = long.TryParse(Store.Get(request, "rows"), out var s) && s > 0 ? s : 20;
            return Body("200", "成功", new JObject { ["totalNum"] = rows.Count, ["page"] = page, ["pageSize"] = size, ["result"] = new JArray(rows.Skip((int)((page - 1) * size)).Take((int)size)) });
        }

        /// <summary>"张三 13800000000 北京市朝阳区东城路1号" into its parts; the station is the one whose name the address holds.</summary>
        private static JObject ParseAddress(string text)
        {
            var result = new JObject();
            var rest = text;
            var phone = Regex.Match(rest, @"1\d{10}");
            if (phone.Success) { result["receiverPhone"] = phone.Value; rest = rest.Remove(phone.Index, phone.Length); }
            var name = Regex.Match(rest, @"(?<=^|[\s,，])[\u4e00-\u9fa5]{2,4}(?=$|[\s,，])");
            if (name.Success) { result["receiver"] = name.Value; rest = rest.Remove(name.Index, name.Length); }
            rest = Regex.Replace(rest, @"[\s,，]+", "");
            var area = Regex.Match(rest, @"^(?<p>北京市|上海市|天津市|重庆市|.+?省|.+?自治区)?(?<c>.+?(?:市|自治州|地区|盟))?(?<r>.+?(?:区|县|旗|市))?(?<d>.*)$");
            string province = area.Groups["p"].Value, city = area.Groups["c"].Value;
            if (city == "" && province.EndsWith("市")) city = province;
            result["provinceName"] = province;
            result["cityName"] = city;
            result["regionName"] = area.Groups["r"].Value;
            result["detailAddress"] = area.Groups["d"].Value;
            var station = masterData["/station/getStation/stationDownload"].OfType<JObject>()
                .FirstOrDefault(s => Store.Get(s, "Type") == "STATION" && rest.Contains(Store.Get(s, "Name").Replace("网点", "")));
            result["destOrgCode"] = Store.Get(station, "Code");
            result["threeCode"] = ThreeCode(Store.Get(station, "Code"));
            return result;
        }
    }
}
