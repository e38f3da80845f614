/*
 * Stand-in for the backend services of the network (the services the client, the updater and the
 * sorting station post to), which can't be had here. One HttpListener on 127.0.0.1, port from the
 * command line, optional update folder as second argument (or appSetting "UpdateFolder"):
 *   mono StubServer.exe 8099 [updateFolder]
 * Replies use the shapes the callers read: BodyResponse {code, message, msg, data, costTime} with
 * the codes of PdaHttpStatus; download pages {code, message, data}; the system manager service
 * (ISystemManagerService/Method) answers with the method's return value; the station's
 * {status, data, errorCode, errorInfo, attachInfo}. Seed data lies in data/ beside the program.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public static partial class Program
    {
        private static readonly Store store = new Store();
        private static JObject masterData, dws;
        private static JArray containers;
        private static string updateFolder, dataFolder;
        private static int port;

        /// <summary>A repeat check: the op families that hold the record, the code when the stored
        /// record shares the compared field with the request, the code when it doesn't, and the message.</summary>
        private static readonly Dictionary<string, Tuple<string[], string, string, string, string>> repeats = new Dictionary<string, Tuple<string[], string, string, string, string>>
        {
            ["/check/taking"] = Tuple.Create(new[] { "/op/taking", "/op/takingAndPackage", "/op/takingAndLoad" }, "orgCode", "629", "621", "此件已揽收"),
            ["/check/pickup"] = Tuple.Create(new[] { "/op/pickup" }, "orgCode", "630", "630", "此件已取件"),
            ["/check/handonCheck"] = Tuple.Create(new[] { "/op/handon" }, "orgCode", "609", "609", "快件已经交接"),
            ["/check/normalSignatureCheck"] = Tuple.Create(new[] { "/op/normalSignature", "/op/abnormalSignature" }, "orgCode", "612", "612", "面单已签收"),
            ["/check/abnormalSignatureCheck"] = Tuple.Create(new[] { "/op/normalSignature", "/op/abnormalSignature" }, "orgCode", "612", "612", "面单已签收"),
            ["/check/container/inboundUnload"] = Tuple.Create(new[] { "/op/container/inboundUnload" }, "orgCode", "627", "627", "此件已进港卸车"),
            ["/check/container/outboundUnload"] = Tuple.Create(new[] { "/op/container/outboundUnload" }, "orgCode", "628", "628", "此件已出港卸车"),
            ["/check/container/packageItem"] = Tuple.Create(new[] { "/op/container/addPackage", "/op/takingAndPackage" }, "containerNo", "613", "601", "此件已建包"),
            ["/check/takingAndPackage"] = Tuple.Create(new[] { "/op/container/addPackage", "/op/takingAndPackage" }, "containerNo", "613", "601", "此件已建包"),
            ["/check/container/inCar"] = Tuple.Create(new[] { "/op/container/load", "/op/takingAndLoad" }, "containerNo", "602", "603", "包裹已经装车"),
        };

        public static void Main(string[] args)
        {
            port = int.Parse(args[0]);
            updateFolder = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["UpdateFolder"];
            dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            masterData = JObject.Parse(File.ReadAllText(Path.Combine(dataFolder, "masterData.json")));
            dws = JObject.Parse(File.ReadAllText(Path.Combine(dataFolder, "dws.json")));
            containers = JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "containers.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            Console.WriteLine($"stub server on http://127.0.0.1:{port}/");
            while (true)
            {
                var context = listener.GetContext();
                System.Threading.ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                // The batch upload service (baseURLForUploadBatch, under /uploadBatch) answers every record list as a batch.
                if (path.StartsWith("/uploadBatch/")) path = path.Substring(12) + (path.EndsWith("/batch") ? "" : "/batch");
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    text = reader.ReadToEnd();
                JToken body = text.TrimStart().StartsWith("{") || text.TrimStart().StartsWith("[") ? JToken.Parse(text) : null;
                Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.PathAndQuery} {text.Length}");
                Handle(context, path, body, text);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                try
                {
                    Reply(context, Body("500", "服务端异常:" + ex.Message, null), 500);
                }
                catch (ObjectDisposedException)
                {
                    // the listener has answered already (411 for a POST with no body)
                }
            }
        }

        private static void Handle(HttpListenerContext context, string path, JToken body, string text)
        {
            var request = body as JObject ?? new JObject();
            if (path == "/__store")
                Reply(context, store.Dump(context.Request.QueryString["family"]));
            else if (path == "" && context.Request.HttpMethod == "POST")
                Reply(context, ElecCard(request));
            else if (path == "/update/version")
                Reply(context, UpdateVersion());
            else if (path == "/update/download")
                ReplyFile(context, context.Request.QueryString["path"]);
            else if (masterData[path] != null)
                Reply(context, DownloadPage((JArray)masterData[path], request));
            else if (path == "/pdaUpload")
                Reply(context, Body("200", "成功", new JObject { ["ServerTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }));
            else if (path.StartsWith("/op/"))
                Reply(context, Op(path, body));
            else if (path.StartsWith("/check/"))
                Reply(context, Check(path, request));
            else if (path == "/oneKeyAction/load")
                Reply(context, OneKeyLoad(request));
            else if (path.StartsWith("/bagPrint/") || path.StartsWith("/newReturnAndforward/") || path == "/external/delayPrint" || path == "/external/query/smartParse.action")
                Reply(context, Printing(path, request, body));
            else if (path.StartsWith("/norrarelAlipayZfb/"))
                Reply(context, Alipay(path, request));
            else if (path == "/oneKeyAction/handon")
                Reply(context, OneKeyHandon(request));
            else if (path.EndsWith("ossAuthorizeToken"))
                Reply(context, OssToken(request));
            else if (path.EndsWith("/callback"))
                Reply(context, new JObject { ["status"] = "success", ["key"] = store.Put(path, request) });
            else if (context.Request.HttpMethod == "PUT")
                Reply(context, new JObject { ["status"] = "OK", ["key"] = store.Put("/oss", new JObject { ["path"] = path, ["size"] = context.Request.ContentLength64 }, path) });
            else if (path.StartsWith("/api/") || path.StartsWith("/dws/") || path == "/deviceStatus")
                Reply(context, Dws(path, request));
            else if (path == "/cz/kd")
                Reply(context, new JObject { ["code"] = "200", ["msg"] = "", ["expressno"] = store.Put(path, request, Store.Get(request, "no")), ["type"] = "" });
            else if (path.StartsWith("/appManager/pc/") && context.Request.HttpMethod == "GET")
                ReplyText(context, Page(path, context.Request.QueryString["pcBaseVoStr"]), "text/html");
            else if (path == "/camera/saveCameraWaybill" || path == "/autoDevice/scanDeviceUpload" || path == "/thirdDeviceApplyAudit/deviceApplyUpload")
                Reply(context, Op(path, body));
            else if (path == "/autoDevice/queryScanDevice")
            {
                // deviceNo lists the devices, comma-separated; an application not yet reviewed has status 0 (审核中).
                var devices = (Store.Get(request, "deviceNo") ?? "").Split(',');
                var applied = store.All("/autoDevice/scanDeviceUpload").Where(r => devices.Contains(Store.Get(r, "deviceNo")))
                    .Select(r => { var c = (JObject)r.DeepClone(); c["Status"] = Store.Get(r, "status") ?? "0"; return c; }).ToList();
                Reply(context, applied.Count == 0 ? Body("604", "此设备尚未申请", null) : Body("200", "成功", new JArray(applied)));
            }
            else if (path.EndsWith("/GetServiceSystemParms"))
                Reply(context, new JArray(new JObject { ["Key"] = "TIME", ["Value"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }));
            else if (path.EndsWith("/GetServiceDateTime"))
                Reply(context, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            else if (path == "/PE_MENU/GetParByUserRole")
                Reply(context, new JObject { ["status"] = 200, ["message"] = "成功", ["data"] = JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "sysParams.json"))) });
            else if (body == null && text.Length > 0)
            {
                // Multipart log upload: its text fields are stored, its file by name and size.
                var fields = new JObject();
                foreach (System.Text.RegularExpressions.Match part in System.Text.RegularExpressions.Regex.Matches(text, "name=\"([^\"]+)\"(?:; filename=\"([^\"]*)\")?[^\r\n]*\r\n(?:[^\r\n]+\r\n)*\r\n([\\s\\S]*?)\r\n--"))
                    fields[part.Groups[1].Value] = part.Groups[2].Success ? $"{part.Groups[2].Value} ({part.Groups[3].Length})" : part.Groups[3].Value;
                store.Put(path, fields);
                Reply(context, Body("200", "成功", true));
            }
            else if (body != null)
                Reply(context, Posted(path, body, request));
            else
                Reply(context, Body("200", "成功", new JArray(store.All(path))));
        }

        /// <summary>Print, return-bill, change-address and device paths: a list is
        /// stored record by record and handed back; a page query pages through the records posted
        /// under the same first path segment for the station; any other record is stored and handed
        /// back with what the store holds for its waybill.</summary>
        private static JObject Posted(string path, JToken body, JObject request)
        {
            var list = body as JArray ?? (Store.KeyOf(request) == null ? request.Properties().Select(p => p.Value).OfType<JArray>().FirstOrDefault() : null);
            if (list != null)
            {
                foreach (var record in list.OfType<JObject>())
                    store.Put(path, record);
                return Body("200", "成功", list);
            }
            if (long.TryParse(Store.Get(request, "page"), out var page) && long.TryParse(Store.Get(request, "rows"), out var rows))
            {
                string segment = path.Substring(0, path.IndexOf('/', 1) + 1);
                string org = Store.Get(request, "orgCode");
                var found = store.Dump(null).Properties().Where(f => f.Name.StartsWith(segment)).SelectMany(f => ((JObject)f.Value).Properties().Select(r => (JObject)r.Value))
                    .Where(r => org == null || Store.OrgOf(r) == org).ToList();
                return Body("200", "成功", new JObject { ["Total"] = found.Count, ["Page"] = page, ["PageSize"] = rows, ["Rows"] = new JArray(found.Skip((int)((Math.Max(page, 1) - 1) * rows)).Take((int)rows)) });
            }
            var merged = Merged(Store.KeyOf(request));
            merged.Merge(request);
            merged.Remove("__time");
            store.Put(path, request);
            return Body("200", "成功", merged);
        }

        /// <summary>What the store holds for a waybill: its records of every family, merged.</summary>
        private static JObject Merged(string key)
        {
            var merged = new JObject();
            foreach (var held in store.Dump(null).Properties().Select(f => ((JObject)f.Value)[key ?? ""]).OfType<JObject>())
                merged.Merge(held);
            return merged;
        }

        /// <summary>001's green-bag chip calls, posted to the root: PackageNo with ElecCardNo binds the chip to the bag,
        /// PackageNo alone removes it (family "/", keyed by the bag, its latest call); data false for a bag that neither the seed nor a record holds.</summary>
        private static JObject ElecCard(JObject request)
        {
            string packageNo = Store.Get(request, "packageNo");
            if (packageNo == null || Container(packageNo) == null)
                return Body("606", packageNo + "未找到此包", false);
            // A removal is kept as the bag's latest word on its chip: no chip until a later record names one.
            store.Put("/", request, packageNo);
            return Body("200", "成功", true);
        }

        private static JObject Body(string code, string message, JToken data) =>
            new JObject { ["code"] = code, ["success"] = code == "200" ? 1 : 0, ["message"] = message, ["msg"] = message, ["data"] = data, ["costTime"] = 0 };

        /// <summary>One page of a master-data download: the rows above the asked version, lowest first, at most RowNum.</summary>
        private static JObject DownloadPage(JArray rows, JObject request)
        {
            long version = long.TryParse(Store.Get(request, "versionNo"), out var v) ? v : 0;
            int rowNum = int.TryParse(Store.Get(request, "rowNum"), out var r) && r > 0 ? r : 1000;
            var page = rows.OfType<JObject>().Where(o => (long)o["VersionNo"] > version).OrderBy(o => (long)o["VersionNo"]).Take(rowNum);
            return new JObject { ["code"] = 200, ["message"] = "", ["data"] = new JArray(page) };
        }

        /// <summary>Stores (or, for AuxOpCode DELETE and the del* paths, removes) each record and answers
        /// per record: a batch or list under /op/ with SuccessList/ErrorList/ErrorDetails, else (and for the bag
        /// list of /op/container/addPackage) with the ids stored and the code of a failed record.</summary>
        private static JObject Op(string path, JToken body)
        {
            bool batch = path.EndsWith("/batch");
            string family = batch ? path.Substring(0, path.Length - 6) : path;
            string last = family.Substring(family.LastIndexOf('/') + 1);
            bool deletePath = last.StartsWith("del");
            if (deletePath)
            {
                last = last.StartsWith("delete") ? last.Substring(6) : last.Substring(3);
                family = family.Substring(0, family.LastIndexOf('/') + 1) + char.ToLower(last[0]) + last.Substring(1);
            }
            var single = body as JObject;
            var list = body as JArray ?? (single != null && Store.KeyOf(single) == null ? single.Properties().Select(p => p.Value).OfType<JArray>().FirstOrDefault() : null);
            // The container unload endpoints take their records wrapped in a list (or one record in its place) and answer with the ids stored.
            bool idAnswer = !batch && (path == "/op/container/inboundUnload" || path == "/op/container/outboundUnload");
            if (idAnswer && list == null && single != null && Store.KeyOf(single) == null)
                list = new JArray(single.Properties().Select(p => p.Value).OfType<JObject>());
            string firstCode = null, firstMessage = null;
            var records = list?.OfType<JObject>().ToList() ?? new List<JObject> { single ?? new JObject() };
            bool bagList = path == "/op/container/addPackage";
            var success = new JArray();
            var errors = new JArray();
            var details = new JObject();
            string code = "200", message = "成功";
            foreach (var record in records)
            {
                string key = Store.KeyOf(record);
                string id = Store.Get(record, "id") ?? key;
                // A truck tag is kept once per operation (封车, 发车, 到车, 解封车).
                string held = family == "/op/truck" && Store.Get(record, "opCode") != null ? key + "/" + Store.Get(record, "opCode") : key;
                if (key == null)
                {
                    code = "608"; message = "运单号为空";
                }
                else if (deletePath || "DELETE".Equals(Store.Get(record, "auxOpCode", "aux_op_code"), StringComparison.OrdinalIgnoreCase))
                {
                    if (!store.Remove(family, held)) { code = "626"; message = key + "记录不存在,不能删除"; }
                }
                else
                    store.Put(family, record, held);
                if (code == "200")
                    success.Add(id);
                else
                {
                    errors.Add(id);
                    details[id ?? ""] = $"Code:{code},Message:{message}";
                }
                if (code != "200" && firstCode == null) { firstCode = code; firstMessage = message; }
                if (list != null && !bagList) { code = "200"; message = "成功"; }
            }
            if (idAnswer)
                return Body(firstCode ?? "200", firstMessage ?? "成功", success);
            if ((list != null || batch) && path.StartsWith("/op/") && !bagList)
                return Body("200", "成功", new JObject { ["SuccessList"] = success, ["ErrorList"] = errors, ["ErrorDetails"] = details });
            return Body(code, message, success);
        }

        /// <summary>Answers a check from what the store holds and from the seed data.</summary>
        private static JObject Check(string path, JObject request)
        {
            string destination = Store.Get(request, "destOrgCode", "desOrgCode", "nextOrgCode");
            var destStation = Station(destination);
            if (Store.Get(destStation, "IsStopSend") == "Y")
                return Body("656", $"{destination}{Store.Get(destStation, "Name")}已停发,不能操作", null);
            string waybillNo = Store.Get(request, "waybillNo", "billCode");
            // A waybill the seed data lists as wanted is held back at loading (通缉件).
            if (path == "/check/container/inCar" && waybillNo != null && Wanted().Contains(waybillNo))
                return Body("604", waybillNo + "为通缉件,请拦截", null);
            // A repeat check names a waybill; with a container only, it checks the container.
            if (repeats.TryGetValue(path, out var repeat) && waybillNo != null)
            {
                var found = repeat.Item1.Select(f => store.Find(f, waybillNo)).FirstOrDefault(r => r != null);
                if (found == null)
                    return Body("200", "成功", new JObject { ["WaybillNo"] = waybillNo });
                // A station is named orgCode in the check and createOrgCode (or another of OrgOf's names) in a record.
                Func<JObject, string> key = r => repeat.Item2 == "orgCode" ? Store.OrgOf(r) : Store.Get(r, repeat.Item2);
                bool same = string.Equals(key(found), key(request), StringComparison.OrdinalIgnoreCase);
                var data = (JObject)found.DeepClone();
                data["OneHourLater"] = (DateTime.Now - (DateTime)found["__time"] > TimeSpan.FromHours(1)).ToString();
                return Body(same ? repeat.Item3 : repeat.Item4, $"{waybillNo}{repeat.Item5}:{key(found)}", data);
            }
            string containerNo = Store.Get(request, "containerNo");
            if (containerNo == null)
                return Body("200", "成功", new JObject { ["WaybillNo"] = waybillNo });
            var container = Container(containerNo);
            if (path == "/check/container/package")
                return container == null
                    ? Body("200", "成功", new JObject { ["ContainerNo"] = containerNo, ["TotalNum"] = 0, ["TotalWeight"] = 0 })
                    : Body("613", containerNo + "已建包", container);
            if (container == null)
                return path == "/check/solutionCar" ? Body("606", containerNo + "未找到此包", null) : Body("632", containerNo + "未找到此车签", null);
            // The truck tag's check: status 1, the server holds the tag.
            if (path == "/check/container/inCar")
                container["status"] = "1";
            return Body("200", "成功", container);
        }

        /// <summary>A bag or truck tag from the seed data and the records that name it (its unpacking place and chip; its count and weight from those that name a waybill: a bag's main record or a chip change is no piece); null when nothing does.</summary>
        private static JObject Container(string containerNo)
        {
            var seed = containers.OfType<JObject>().FirstOrDefault(c => string.Equals(Store.Get(c, "ContainerNo"), containerNo, StringComparison.OrdinalIgnoreCase));
            var records = store.All("/op/container/addPackage", "/op/takingAndPackage").Where(r => string.Equals(Store.Get(r, "containerNo"), containerNo, StringComparison.OrdinalIgnoreCase)).ToList();
            var items = records.Where(r => Store.Get(r, "waybillNo") != null).ToList();
            bool onTruck = store.All("/op/truck", "/op/arriveAndSolution", "/op/container/load").Any(r => string.Equals(Store.KeyOf(r), containerNo, StringComparison.OrdinalIgnoreCase)
                                                                             || string.Equals(Store.Get(r, "containerNo"), containerNo, StringComparison.OrdinalIgnoreCase));
            if (seed == null && records.Count == 0 && !onTruck)
                return null;
            var result = (JObject)(seed?.DeepClone() ?? new JObject { ["ContainerNo"] = containerNo });
            result["TotalNum"] = ((int?)result["TotalNum"] ?? 0) + items.Count;
            result["TotalWeight"] = ((double?)result["TotalWeight"] ?? 0) + items.Sum(r => double.TryParse(Store.Get(r, "weight"), out var w) ? w : 0);
            result["DestOrgCode"] = Store.Get(result, "DestOrgCode") ?? records.Select(r => Store.Get(r, "destOrgCode")).FirstOrDefault(d => d != null);
            result["DestOrgName"] = Store.Get(Station(Store.Get(result, "DestOrgCode")), "Name");
            // The bag's chip is the one its latest record names (a waybill's or a chip change's GreenPkgCardNo, 001's bound ElecCardNo).
            var latest = records.Concat(new[] { store.Find("/", containerNo) }).Where(r => r != null).OrderBy(r => (DateTime)r["__time"]).LastOrDefault();
            result["GreenPkgCardNo"] = Store.Get(latest, "greenPkgCardNo", "elecCardNo");
            var header = store.All("/op/container/load").FirstOrDefault(r => string.Equals(Store.Get(r, "containerNo"), containerNo, StringComparison.OrdinalIgnoreCase) && Store.Get(r, "nextOrgCode") != null);
            result["nextOrgCode"] = Store.Get(header, "nextOrgCode") ?? Store.Get(result, "DestOrgCode");
            return result;
        }

        private static JObject Station(string code) =>
            code == null ? null : masterData["/station/getStation/stationDownload"].OfType<JObject>().FirstOrDefault(s => Store.Get(s, "Code") == code);

        /// <summary>One-key loading: the waybills (not the containers' own records) taken, bagged or unloaded at the asked station and not yet loaded, 50 to a page;
        /// those the seed data lists as wanted come apart in WantedList.</summary>
        private static JObject OneKeyLoad(JObject request)
        {
            string org = Store.Get(request, "orgCode");
            var wanted = Wanted();
            var waiting = store.All("/op/taking", "/op/container/addPackage", "/op/container/inboundUnload")
                .Where(r => Store.Get(r, "waybillNo", "billCode") != null && Store.OrgOf(r) == org && store.Find("/op/container/load", Store.KeyOf(r)) == null)
                .Select(r => new JObject { ["WaybillNo"] = Store.KeyOf(r), ["DesOrgCode"] = Store.Get(r, "desOrgCode", "destOrgCode"), ["UnloadTime"] = ((DateTime)r["__time"]).ToString("yyyy-MM-dd HH:mm:ss") })
                .GroupBy(r => Store.KeyOf(r)).Select(g => g.First()).ToList();
            int page = int.TryParse(Store.Get(request, "currPage"), out var p) ? p : 0;
            var rows = waiting.Skip(page * 50).Take(50).ToList();
            return Body("200", "成功", new JObject
            {
                ["CurrPage"] = page,
                ["IsLastPage"] = (page + 1) * 50 >= waiting.Count,
                ["LoadList"] = new JArray(rows.Where(r => !wanted.Contains(Store.KeyOf(r)))),
                ["WantedList"] = new JArray(rows.Where(r => wanted.Contains(Store.KeyOf(r))))
            });
        }

        /// <summary>The waybills the seed data lists as wanted (通缉件).</summary>
        private static List<string> Wanted() => JArray.Parse(File.ReadAllText(Path.Combine(dataFolder, "wanted.json"))).Select(w => w.ToString()).ToList();

        /// <summary>One-key hand-out: the waybills unloaded at the asked stations between BeginTime and EndTime and not yet handed out, 50 to a page;
        /// those the seed data lists as wanted come apart in WantedList.</summary>
        private static JObject OneKeyHandon(JObject request)
        {
            var orgs = (request.GetValue("orgCode", StringComparison.OrdinalIgnoreCase) as JArray)?.Select(o => o.ToString()).ToList() ?? new List<string>();
            var wanted = Wanted();
            var waiting = store.All("/op/container/inboundUnload")
                .Where(r => Store.Get(r, "waybillNo", "billCode") != null && orgs.Contains(Store.OrgOf(r)) && store.Find("/op/handon", Store.KeyOf(r)) == null)
                .Select(r => new JObject { ["Id"] = Guid.NewGuid().ToString("N"), ["WaybillNo"] = Store.KeyOf(r), ["OrgCode"] = Store.OrgOf(r), ["UnloadTime"] = ((DateTime)r["__time"]).ToString("yyyy-MM-dd HH:mm:ss") })
                .Where(r => string.CompareOrdinal((string)r["UnloadTime"], Store.Get(request, "beginTime") ?? "") >= 0 && string.CompareOrdinal((string)r["UnloadTime"], Store.Get(request, "endTime") ?? "~") <= 0)
                .ToList();
            int page = int.TryParse(Store.Get(request, "currPage"), out var p) ? p : 0;
            var rows = waiting.Skip(page * 50).Take(50).ToList();
            return Body("200", "成功", new JObject
            {
                ["CurrPage"] = page,
                ["IsLastPage"] = (page + 1) * 50 >= waiting.Count,
                ["HandonList"] = new JArray(rows.Where(r => !wanted.Contains(Store.KeyOf(r)))),
                ["WantedList"] = new JArray(rows.Where(r => wanted.Contains(Store.KeyOf(r))))
            });
        }

        /// <summary>The sorting station's services: admittance (one code a parcel; more are refused) and sort codes from the seed
        /// data and the complements sent, the rest stored.</summary>
        private static JObject Dws(string path, JObject request)
        {
            string action = path.Substring(path.LastIndexOf('/') + 1);
            var billCodes = (request["billCodes"] as JArray)?.Select(b => b.ToString()).ToList() ?? new List<string>();
            if (action == "admittance" && billCodes.Count > 1)
            {
                store.Put(path, request, billCodes[0]);
                return new JObject { ["status"] = 0, ["data"] = null, ["errorCode"] = "MULTIPLE_BILLCODES", ["errorInfo"] = "上传多个单号：" + string.Join(",", billCodes), ["attachInfo"] = "" };
            }
            string bill = billCodes.FirstOrDefault();
            string sortPort = Store.Get(store.Find("/dws/complement", bill), "sortCode") ?? Store.Get((JObject)dws["bills"], bill ?? "");
            JToken data = new JObject();
            if (action == "admittance")
                data = new JObject { ["isPass"] = ((JArray)dws["refused"]).Any(b => b.ToString() == bill) ? 1 : 0, ["isComplement"] = sortPort == null ? 1 : 0, ["sortPortCode"] = new JArray(sortPort == null ? new string[0] : new[] { sortPort }) };
            else if (action == "sortCodes")
                data = new JObject { ["pipeline"] = Store.Get(request, "pipeline"), ["sortCodes"] = dws["pipelines"][Store.Get(request, "pipeline") ?? ""] ?? new JArray() };
            else if (action == "check")
            {
                string code = Store.Get(request, "basicData");
                var match = new[] { "/baseData/getEmpleyee/employeeDownload", "/station/getStation/stationDownload" }
                    .SelectMany(p => masterData[p].OfType<JObject>()).FirstOrDefault(o => Store.Get(o, "Code") == code);
                data = new JObject { ["isPass"] = match == null ? 1 : 0, ["dataType"] = Store.Get(request, "dataType"), ["transData"] = Store.Get(match, "Name") };
            }
            else if (action == "uploadComplement")
                foreach (var b in billCodes)
                    store.Put("/dws/complement", new JObject { ["billCode"] = b, ["sortCode"] = Store.Get(request, "sortCode") });
            else if (action == "dwsInfo" || action == "dwsInfoCode")
                data = new JObject { ["billCodes"] = new JArray(billCodes), ["sortPortCode"] = sortPort };
            store.Put(path, request, Store.Get(request, "goodsId") ?? bill);
            return new JObject { ["status"] = 1, ["data"] = data, ["errorCode"] = "", ["errorInfo"] = "", ["attachInfo"] = "" };
        }

        /// <summary>Temporary upload credentials for the station's photos, pointing at this server.</summary>
        private static JObject OssToken(JObject request)
        {
            var token = new JObject
            {
                ["sessionName"] = Guid.NewGuid().ToString("N"),
                ["endPoint"] = $"http://127.0.0.1:{port}",
                ["bucketName"] = "images",
                ["accessKeyId"] = Guid.NewGuid().ToString("N"),
                ["secretAccessKey"] = Guid.NewGuid().ToString("N"),
                ["securityToken"] = Guid.NewGuid().ToString("N"),
                ["expirationTime"] = DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss")
            };
            store.Put("/oss/token", token, (string)token["accessKeyId"]);
            return new JObject { ["code"] = "200", ["message"] = "成功", ["data"] = token };
        }

        /// <summary>The version on offer: version.json of the update folder, else of data/.</summary>
        private static JObject UpdateVersion()
        {
            string file = updateFolder != null && File.Exists(Path.Combine(updateFolder, "version.json")) ? Path.Combine(updateFolder, "version.json") : Path.Combine(dataFolder, "version.json");
            return new JObject { ["success"] = 1, ["code"] = "200", ["msg"] = "成功", ["message"] = "成功", ["data"] = JObject.Parse(File.ReadAllText(file)) };
        }

        /// <summary>A file of the update folder; update.xml is made from the folder's files when the folder has none.</summary>
        private static void ReplyFile(HttpListenerContext context, string relative)
        {
            string root = Path.GetFullPath(updateFolder ?? ".");
            string file = Path.GetFullPath(Path.Combine(root, (relative ?? "").Replace('\\', '/')));
            if (updateFolder != null && File.Exists(file) && file.StartsWith(root))
            {
                var bytes = File.ReadAllBytes(file);
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            else if (updateFolder != null && relative == "update.xml")
                ReplyText(context, UpdateXml(root), "text/xml");
            else
                Reply(context, Body("400", "文件不存在:" + relative, null), 404);
        }

        private static string UpdateXml(string root)
        {
            string version = (string)UpdateVersion()["data"]["softwareVersion"];
            var files = Directory.GetFiles(root, "*", SearchOption.AllDirectories).Where(f => Path.GetFileName(f) != "version.json").Select(f =>
            {
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    return new XElement("file", new XAttribute("ver", version), new XAttribute("path", f.Substring(root.Length + 1).Replace('/', '\\')),
                        new XAttribute("hashcode", BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(f))).Replace("-", "")), new XAttribute("size", new FileInfo(f).Length));
            });
            return new XDocument(new XElement("UpdateInfo", new XAttribute("version", version), new XElement("files", files))).ToString();
        }

        /// <summary>The operation pages: the records held for the station (and, but on the station
        /// and employee pages, the user) named in pcBaseVoStr.</summary>
        private static string Page(string path, string baseVo)
        {
            var vo = baseVo == null ? new JObject() : JObject.Parse(baseVo);
            string org = Store.Get(vo, "orgCode"), user = Store.Get(vo, "userCode");
            bool wholeStation = path.EndsWith("orgOperationDataPage") || path.EndsWith("empOperationDataPage");
            var families = store.Dump(null);
            var html = new StringBuilder($"<html><head><meta charset=\"utf-8\"><title>{WebUtility.HtmlEncode(path)}</title></head><body>");
            html.Append($"<h3>{WebUtility.HtmlEncode(Store.Get(vo, "orgName") ?? org)} {WebUtility.HtmlEncode(wholeStation ? "" : Store.Get(vo, "userName") ?? user)}</h3>");
            html.Append("<table border=\"1\"><tr><th>业务</th><th>单号</th><th>操作人</th><th>时间</th></tr>");
            int count = 0;
            foreach (var family in families.Properties().Where(f => f.Name.StartsWith("/op/")))
                foreach (var record in ((JObject)family.Value).Properties().Select(r => (JObject)r.Value)
                    .Where(r => Store.OrgOf(r) == org && (wholeStation || Store.UserOf(r) == user)))
                {
                    count++;
                    html.Append($"<tr><td>{WebUtility.HtmlEncode(family.Name)}</td><td>{WebUtility.HtmlEncode(Store.KeyOf(record))}</td><td>{WebUtility.HtmlEncode(Store.UserOf(record))}</td><td>{record["__time"]}</td></tr>");
                }
            return html.Append($"</table><p>共{count}条</p></body></html>").ToString();
        }

        private static void Reply(HttpListenerContext context, JToken json, int status = 200)
        {
            context.Response.StatusCode = status;
            ReplyText(context, json.ToString(Formatting.None), "application/json");
        }

        private static void ReplyText(HttpListenerContext context, string text, string contentType)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
