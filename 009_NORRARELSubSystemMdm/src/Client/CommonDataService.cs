/*
 * Serves sorting-desk master data through static cache-aside lookups. Most Find methods first ask
 * DataCache for a list under a fixed string key. Only when that list is null or empty do they call
 * the matching DAO and store the result back under the same key. The DAOs are built once in the
 * static constructor and shared by every caller in the process. Filtered lookups always go through
 * the corresponding cached list and narrow it in memory with LINQ, so the first filtered call also
 * fills the cache. Only the business-rule loader catches failures; the other loaders let DAO
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;
namespace NORRAREL.SubSystem.Mdm.Client
{
    public class CommonDataService
    {
        /// <summary>
        /// The DAO fields are assigned only in the static constructor and never replaced, so every
        /// lookup below shares one instance per DAO type.
        /// </summary>
        private static IOrgBusinessRuleDao orgBusinessRuleDao;
        private static IScanRuleDao scanRuleDao;
        private static IThirdScanRuleDao thirdScanRuleDao;
        private static IEncryptRuleDao encryptRuleDao;
        private static IBigMaterialDao bigMaterialDao;

        private static ISpecialBillDao specialBillDao;
        private static IBigProblemDao bigProblemDao;
        private static ISmallProblemDao smallProblemDao;
        private static IRecordPortDao recordPortDao;
        private static IWebSiteRelationBindingDao webSiteRelationBindingDao;

        private static ICameraDao cameraDao;
        private static IMonitorCameraDao monitorCameraDao;

        private static IOrgBuildGreenPackageDao buildGreenPackageDao;
        private static IFirstYardTakingDao firstYardTakingDao;  //firstYardTaking营业部始发配置

        /// <summary>
        /// Runs once, before the first use of any static member. If one of these constructors
        /// throws, the runtime raises TypeInitializationException and the class stays unusable for
        /// the rest of the AppDomain.
        /// </summary>
        static CommonDataService()
        {
            orgBusinessRuleDao = new OrgBusinessRuleDao();
            scanRuleDao = new ScanRuleDao();
            thirdScanRuleDao = new ThirdScanRuleDao();
            encryptRuleDao = new EncryptRuleDao();
            bigMaterialDao = new BigMaterialDao();
            specialBillDao = new SpecialBillDao();
            bigProblemDao = new BigProblemDao();
            smallProblemDao = new SmallProblemDao();
            recordPortDao = new RecordPortDao();
            webSiteRelationBindingDao = new WebSiteRelationBindingDao();
            cameraDao = new CameraDao();
            monitorCameraDao = new MonitorCameraDao();
            buildGreenPackageDao = new OrgBuildGreenPackageDao();
            firstYardTakingDao = new FirstYardTakingDao();
        }
        /// <summary>
        /// 按照多个键获得机构业务规则
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static Dictionary<string, OrgBusinessRuleInfo> FindOrgBusinessRuleByKeys(params string[] parameters)
        {
            // A null or empty key set returns an empty dictionary at once, without touching the
            // cache or the DAO.
            if (parameters == null || parameters.Length == 0)
            {
                return new Dictionary<string, OrgBusinessRuleInfo>();
            }
            // May be null when loading failed, because FindOrgBusinessRule turns exceptions into
            // null; that case also yields an empty dictionary below.
            IList<OrgBusinessRuleInfo> ruleList = FindOrgBusinessRule();
            if (ruleList != null)
            {
                Dictionary<string, OrgBusinessRuleInfo> paraDict = new Dictionary<string, OrgBusinessRuleInfo>();
                // The outer loop runs over the requested keys and the inner loop over all rules,
                // so the cost is keys × rules. For each key only the first matching rule in list
                // order is kept, and later matches and repeated keys are ignored. Example: keys
                // ("A","B","A") against rules [A→r1, A→r2] give {A: r1}. B is simply absent
                // because no rule has that key, so callers must use ContainsKey or TryGetValue.
                foreach (var item in parameters)
                {
                    foreach (var rule in ruleList)
                    {
                        if (rule.Keys == item)
                        {
                            OrgBusinessRuleInfo info = rule;
                            if (!paraDict.ContainsKey(item))
                            {
                                paraDict.Add(item, info);
                            }
                        }

                    }

                }
                return paraDict;
            }
            else
            {
                return new Dictionary<string, OrgBusinessRuleInfo>();
            }
        }

        /// <summary>
        /// 按照键与代码获得机构业务规则
        /// </summary>
        /// <param name="key"></param>
        /// <param name="meterialCode"></param>
        /// <returns></returns>
        public static OrgBusinessRuleInfo FindOrgBusinessRuleByKeyAndMeterialCode(string key, string meterialCode)
        {
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(meterialCode))
            {
                return null;
            }
            // Keys must match exactly, while meterialCode only has to occur inside Name, compared
            // ordinally and case-sensitively. So code "12" matches names "12" and "A120", and the
            // first such rule in cached list order wins.
            var ruleList = (FindOrgBusinessRule() ?? new List<OrgBusinessRuleInfo>()).Where(info => info.Keys == key && info.Name.Contains(meterialCode));
            if (!ruleList.Any())
            {
                return null;
            }
            return ruleList.First();
        }

        public static IList<CameraInfo> FindCamera()
        {
            // Same cache-aside shape as the other loaders here: an empty list counts as a miss, so
            // when the DAO returns nothing it is called again on every request.
            IList<CameraInfo> cameraList = DataCache.GetData<IList<CameraInfo>>("Camera");
            if (cameraList == null || cameraList.Count == 0)
            {
                // Whatever the DAO returns is handed to DataCache.SetData and returned unchanged.
                cameraList = cameraDao.FindCameraInfo();
                DataCache.SetData("Camera", cameraList);
            }
            return cameraList;
        }

        public static IList<MonitorCameraInfo> FindMonitorCamera()
        {
            IList<MonitorCameraInfo> monitorList = DataCache.GetData<IList<MonitorCameraInfo>>("MonitorCameraList");
            if (monitorList == null || monitorList.Count == 0)
            {
                monitorList = monitorCameraDao.FindMonitorCamera();
                DataCache.SetData("MonitorCameraList", monitorList);
            }
            return monitorList;
        }
        /// <summary>
        /// 获取的快递揽件超三级扫描的数据（客户快递揽件组织的绑定关系）
        /// </summary>
        /// <returns></returns>
        public static IList<ThirdScanRuleInfo> FindThirdScanRule()
        {
            IList<ThirdScanRuleInfo> thirdScanRuleList = DataCache.GetData<IList<ThirdScanRuleInfo>>("ThirdScanRule");
            if (thirdScanRuleList == null || thirdScanRuleList.Count == 0)
            {
                thirdScanRuleList = thirdScanRuleDao.FindThirdScanRole();
                DataCache.SetData("ThirdScanRule", thirdScanRuleList);
            }
            return thirdScanRuleList;
        }
        /// <summary>
        /// 获取客户重量加密规则
        /// </summary>
        /// <returns></returns>
        public static IList<EncryptRuleInfo> FindEncryptRule()
        {
            IList<EncryptRuleInfo> encryptRuleList = DataCache.GetData<IList<EncryptRuleInfo>>("EncryptRule");
            if (encryptRuleList == null || encryptRuleList.Count == 0)
            {
                encryptRuleList = encryptRuleDao.FindEncryptRule();
                DataCache.SetData("EncryptRule", encryptRuleList);
            }
            return encryptRuleList;
        }
        /// <summary>
        /// 获得大物品信息
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public static IList<BigMaterialInfo> FindBigMaterial(string waybillNo)
        {
            // Unlike the list loaders, every call goes to the DAO, because the result depends on
            // the waybill number and there is no cache entry for it.
            return bigMaterialDao.FindNorrarelBigMaterial(waybillNo);
        }
        /// <summary>
        /// 获取公共特殊的面单信息
        /// </summary>
        /// <returns></returns>
        public static IList<SpecialBillInfo> FindSpecialBill()
        {
            IList<SpecialBillInfo> specialBillInfo = DataCache.GetData<IList<SpecialBillInfo>>("SpecialBill");
            if (specialBillInfo == null || specialBillInfo.Count == 0)
            {
                specialBillInfo = specialBillDao.FindAllSpecialBill();
                DataCache.SetData("SpecialBill", specialBillInfo);
            }
            return specialBillInfo;
        }
        /// <summary>
        /// 查找刷卡扫描规则
        /// </summary>
        /// <returns></returns>
        public static IList<ScanRuleInfo> FindScanRole()
        {
            IList<ScanRuleInfo> scanRuleList = DataCache.GetData<IList<ScanRuleInfo>>("ScanRule");
            if (scanRuleList == null || scanRuleList.Count == 0)
            {
                scanRuleList = scanRuleDao.FindScanRole();
                DataCache.SetData("ScanRule", scanRuleList);
            }
            return scanRuleList;
        }

        /// <summary>
        /// 获取机构业务规则
        /// </summary>
        /// <returns></returns>
        public static IList<OrgBusinessRuleInfo> FindOrgBusinessRule()
        {
            // This is the only loader wrapped in try/catch. Any failure from the cache or the DAO
            // is passed to ExceptionHelper.HandleException and becomes a null return, which
            // FindOrgBusinessRuleByKeys checks for.
            try
            {
                IList<OrgBusinessRuleInfo> busineslist = DataCache.GetData<IList<OrgBusinessRuleInfo>>("OrgBusinessRule");
                if (busineslist == null || busineslist.Count == 0)
                {
                    busineslist = orgBusinessRuleDao.FindAllOrgBusinessRule();
                    DataCache.SetData("OrgBusinessRule", busineslist);
                }
                return busineslist;
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex);
                return null;
            }
        }
        /// <summary>
        /// 获得问题件大类
        /// </summary>
        /// <returns></returns>
        public static IList<BigProblemInfo> FindBigProblem()
        {
            IList<BigProblemInfo> bigProblemList = DataCache.GetData<IList<BigProblemInfo>>("BigProblem");
            if (bigProblemList == null || bigProblemList.Count == 0)
            {
                bigProblemList = bigProblemDao.FindBigProblem();
                DataCache.SetData("BigProblem", bigProblemList);
            }
            return bigProblemList;
        }
        /// <summary>
        /// 获得问题件小类
        /// </summary>
        /// <returns></returns>
        public static IList<SmallProblemInfo> FindSmallProblem()
        {
            IList<SmallProblemInfo> smallProblemList = DataCache.GetData<IList<SmallProblemInfo>>("smallproblem");
            if (smallProblemList == null || smallProblemList.Count == 0)
            {
                smallProblemList = smallProblemDao.FindSmallProblem();
                DataCache.SetData("smallproblem", smallProblemList);
            }
            return smallProblemList;
        }

        /// <summary>
        /// 取得端口
        /// </summary>
        /// <returns></returns>
        public static IList<RecordPortInfo> FindRecordPort()
        {
            IList<RecordPortInfo> recordPortList = DataCache.GetData<IList<RecordPortInfo>>("RecordPort");
            if (recordPortList == null || recordPortList.Count == 0)
            {
                recordPortList = recordPortDao.FindAllRecordPort();
                DataCache.SetData("RecordPort", recordPortList);
            }
            return recordPortList;
        }
        /// <summary>
        /// 获取营业部绿色通道
        /// </summary>
        /// <returns></returns>
        public static IList<OrgBuildGreenPackageInfo> FindBuildGreenPackage()
        {
            IList<OrgBuildGreenPackageInfo> packageList = DataCache.GetData<IList<OrgBuildGreenPackageInfo>>("BuildGreenPackage");
            if (packageList == null || packageList.Count == 0)
            {
                packageList = buildGreenPackageDao.FindAll();
                DataCache.SetData("BuildGreenPackage", packageList);
            }
            return packageList;
        }
        /// <summary>
        /// 取firstYardTaking营业部始发配置
        /// </summary>
        /// <returns></returns>
        public static IList<FirstYardTakingInfo> FindFirstYardTaking()
        {
            // Cached under "FirstYardTakingDatas", a key separate from the green-channel list's
            // "BuildGreenPackage", even though both methods use a local named packageList.
            IList<FirstYardTakingInfo> packageList = DataCache.GetData<IList<FirstYardTakingInfo>>("FirstYardTakingDatas");
            if (packageList == null || packageList.Count == 0)
            {
                packageList = firstYardTakingDao.FindAll();
                DataCache.SetData("FirstYardTakingDatas", packageList);
            }
            return packageList;
        }
        /// <summary>
        /// 取得网点关系绑定
        /// </summary>
        /// <returns></returns>
        public static IList<WebSiteRelationBindingInfo> FindWebSiteRelationBinding()
        {
            // Despite its name, the local recordPortList holds site bindings here; they are cached
            // under "WebSiteRelationBinding", apart from the port list.
            IList<WebSiteRelationBindingInfo> recordPortList = DataCache.GetData<IList<WebSiteRelationBindingInfo>>("WebSiteRelationBinding");
            if (recordPortList == null || recordPortList.Count == 0)
            {
                recordPortList = webSiteRelationBindingDao.FindAllWebSiteRelationBinding();
                DataCache.SetData("WebSiteRelationBinding", recordPortList);
            }
            return recordPortList;
        }

        /// <summary>
        /// 根据站点取得端口
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static IList<RecordPortInfo> FindRecordPortByStationCode(string stationCode)
        {
            // Returns null when the cached port list is null or empty, but an empty list when
            // ports exist and none has a DesOrgCode equal to stationCode, so callers must handle
            // both. Matching is exact and case-sensitive, and a null stationCode matches ports
            // whose DesOrgCode is null.
            IList<RecordPortInfo> list = FindRecordPort();
            if (list != null && list.Count > 0)
            {
                return list.Where(p => p.DesOrgCode == stationCode).ToList();
            }
            return null;
        }



        /// <summary>
        /// 根据站点取得网点绑定信息
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static IList<WebSiteRelationBindingInfo> FindWebSiteRelationBindingInfoList(string stationCode)
        {
            // Same null-versus-empty contract as FindRecordPortByStationCode, but matched on the
            // binding's Code rather than on a destination code.
            IList<WebSiteRelationBindingInfo> list = FindWebSiteRelationBinding();
            if (list != null && list.Count > 0)
            {
                return list.Where(p => p.Code == stationCode).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据配置查询营业部绿色通道
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public static IList<OrgBuildGreenPackageInfo> FindBuildGreenPackageByStationCode(string stationCode)
        {
            // Matches DesOrgCode exactly. Returns null when no package settings are loaded and an
            // empty list when none matches the station.
            IList<OrgBuildGreenPackageInfo> packageList = FindBuildGreenPackage();
            if (packageList != null && packageList.Count > 0)
            {
                return packageList.Where(p => p.DesOrgCode == stationCode).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据firstYardTaking取得firstYardTaking营业部始发配置信息
        /// </summary>
        /// <param name="firstCode">始发站点</param>
        /// <param name="orgCode">创建站点</param>
        /// <returns></returns>
        public static IList<FirstYardTakingInfo> FindFirstYardTakingByOrgCode(string firstCode, string orgCode)
        {
            // FirstCode and CreateOrgCode must both match exactly. For example, firstCode "S1"
            // with orgCode "O2" keeps only rows with that exact pair, so a row for "S1"/"O3" is
            // dropped.
            IList<FirstYardTakingInfo> packageList = FindFirstYardTaking();
            if (packageList != null && packageList.Count > 0)
            {
                return packageList.Where(p => p.FirstCode == firstCode
                && p.CreateOrgCode == orgCode).ToList();
            }
            return null;
        }
    }
}
