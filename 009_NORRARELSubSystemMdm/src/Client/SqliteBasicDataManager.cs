/*
 * Downloads every kind of master data from the server page by page, stores each page in the local
 * database and reports progress through two events. DownloadAllByOneVersionRequestNoInThread is
 * the entry point. It checks the login state, clears all local data when the station has changed,
 * builds the version list with GetAllLocalVersion and then calls DownloadAndSave for each type in
 * turn. DownloadAndSave picks the record class, endpoint and full-or-incremental mode for a type,
 * and the generic DownloadAndSave<T> runs the paging loop against versionDao and basicDataDao. The
 * nVersion field carries the last requested version from one page to the next and across types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.Framework.Utility;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using C5.Mdm.Client.Service.Dao;


namespace NORRAREL.SubSystem.Mdm.Client
{
    public class SqliteBasicDataManager
    {
        #region 事件注册
        public delegate void DownloadCompleteEventHandler(bool success, Exception ex);
        public delegate void DownloadChangeEventHandler(string message);
        /// <summary>
        /// DownloadCompleted is raised once at the end of every run, carrying false and an
        /// exception only on the offline path. DownloadChanged carries one status text for each
        /// type start and each outcome.
        /// </summary>
        public event DownloadCompleteEventHandler DownloadCompleted;
        public event DownloadChangeEventHandler DownloadChanged;
        private readonly VersionDao versionDao;
        private readonly C5.Mdm.Client.Service.Dao.BasicDataDao basicDataDao;
        /// <summary>
        /// Set only in the BIG_MATERIAL branch of DownloadAndSave, to the file that records when
        /// that type was last downloaded.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// File name under the Config folder of the startup path; its first line holds the last
        /// big-material download time in yyyy-MM-dd HH:mm:ss form.
        /// </summary>
        private string loginDate = "LoginDate.txt";
        /// <summary>
        /// Set to the VersionNo of every request sent and reset to 0 only when a page comes back
        /// empty. Because it is an instance field, the failure returns leave it as it was, and it
        /// carries over to the next type and the next run.
        /// </summary>
        long nVersion;   //保存本次下载结束的版本号

        public SqliteBasicDataManager()
        {
            versionDao = new VersionDao();
            basicDataDao = new C5.Mdm.Client.Service.Dao.BasicDataDao();
        }
        #endregion

        #region 下载所有基础资料并存入数据库

        /// <summary>
        /// 下载所有基础资料，若某项基础资料的数据量大于1000条，将会分多次下载，
        /// 每次下载1000条，循环向服务器请求数据，直到返回0条为止
        /// 下载数据存入sqlite3数据库中。
        /// </summary>
        public void DownloadAllByOneVersionRequestNoInThread()
        {
            // When DownloadFlag is false the method first tries to reach the login service; if
            // that fails it reports failure and stops without touching local data.
            if (!AuthManager.DownloadFlag)
            {
                if (!RestHttpTemplate.TryConnectLogin())
                {
                    OnDownloadCompleted(false, new Exception("当前离线状态，无法下载数据"));
                    return;
                }
                // Compares AuthManager.Msg with one fixed login message, ignoring case. Only that
                // exact message turns DownloadFlag on here, so any other message leaves it false
                // and the download block below is skipped.
                if (string.Compare("登录成功！当前网络状况不佳，请稍后退出重新登录", AuthManager.Msg, true) == 0)
                    AuthManager.DownloadFlag = true;
            }
            if (AuthManager.DownloadFlag)
            {
                //首先判断网点是否发生变化，如果发生变化，则要先清除所有数据。
                IList<DataVersionInfo> _localInfo = versionDao.FindAllVersion();
                // The station code on the first local version row is taken as the station of the
                // whole local store; an empty version table gives null, so nothing is cleared on
                // first use.
                string _localCode = _localInfo?.FirstOrDefault()?.StationCode;
                // Example: local rows carry station A and the user now logs in at station B, so
                // ClearAllData runs before GetAllLocalVersion reads the versions.
                if (!string.IsNullOrEmpty(_localCode) && AuthManager.AuthUserInfo.StationId != _localCode)
                {
                    InitSubSystem _initSubSystem = new InitSubSystem();
                    _initSubSystem.ClearAllData();
                }
                List<DataVersionInfo> downloadVersionList = GetAllLocalVersion();
                if (downloadVersionList != null && downloadVersionList.Count > 0)
                {
                    // Types are downloaded one after another; DownloadAndSave catches its own
                    // errors, so a failing type does not stop the ones after it.
                    foreach (DataVersionInfo versionInfo in downloadVersionList)
                    {
                        string typeName = "";
                        // The stored type code is mapped back to the enum and its display text,
                        // which goes into the progress message.
                        BasicDataType type = GetBasicDataType(versionInfo.BasicDataType, ref typeName);
                        OnDownloadChanged("正在下载" + typeName + "...");
                        DownloadAndSave(type);
                    }
                }
            }
            // Reached on every path except the offline return above; failures of single types show
            // up only as DownloadChanged messages.
            OnDownloadCompleted(true, null);
        }

        /// <summary>
        /// 得到本地所有版本
        /// </summary>
        /// <returns></returns>
        public List<DataVersionInfo> GetAllLocalVersion()
        {
            DataVersionInfo filterCondition = new DataVersionInfo();
            // Versions are filtered by the user's StationId and the MDM module, and StationCode is
            // filled with StationId, the same value written at the matching and adding steps
            // below.
            filterCondition.StationCode = AuthManager.AuthUserInfo.StationId;
            filterCondition.BelongModule = "MDM";
            List<DataVersionInfo> versionList = versionDao.GetAllVersion(filterCondition);
            // Each BasicDataType field with no stored row of the same name (compared
            // case-insensitively) gets a new entry at version 0, so a type never downloaded before
            // starts from the beginning. Example: stored rows exist only for SCAN_RULE and EMP, so
            // those two keep their versions and every other field is added with Version 0.
            foreach (EnumDescription enumDes in EnumDescription.GetFieldTexts(typeof(BasicDataType)))
            {
                bool existFlag = false;
                if (versionList.Count > 0)
                {
                    foreach (DataVersionInfo version in versionList)
                    {
                        if (enumDes.FieldName.ToUpper() == version.BasicDataType.ToUpper())
                        {
                            existFlag = true;
                            // Matched rows are stamped with the current StationId in memory only;
                            // nothing in this method writes them back.
                            version.StationCode = AuthManager.AuthUserInfo.StationId;
                        }
                    }
                }
                if (!existFlag)
                {
                    DataVersionInfo version = new DataVersionInfo();
                    version.StationCode = AuthManager.AuthUserInfo.StationId;
                    version.BasicDataType = enumDes.FieldName.ToUpper();
                    version.Version = 0;
                    versionList.Add(version);
                }
            }
            // Stored rows come first, followed by the added entries in enum field order, and the
            // download loop uses that order.
            return versionList;
        }

        /// <summary>
        /// 下载某类基础资料并存入数据库
        /// </summary>
        /// <param name="type"></param>
        private void DownloadAndSave(BasicDataType type)
        {
            // Anything thrown in the switch goes to ExceptionHelper with the Publish policy. The
            // generic overload catches everything in its own body, so what reaches this catch
            // comes from the big-material file handling.
            try
            {
                // Each case binds a type to its record class, endpoint path and mode. All deletes
                // the local rows of that type and fetches from version 0, while Normal continues
                // from the stored version. EMP and CAN_BUILD_GREEN are always fully replaced, and
                // a type without a case is skipped without a message.
                switch (type)
                {
                    case BasicDataType.SCAN_RULE: 
                        DownloadAndSave<ScanRuleInfo>(type, DownloadVersionType.Normal, "/masterData/getScanRole/scanRoleDownload");
                        break;
                    case BasicDataType.EMP:
                        DownloadAndSave<EmployeeInfo>(type, DownloadVersionType.All, "/baseData/getEmpleyee/employeeDownload");
                        break;
                    case BasicDataType.LINE:
                        DownloadAndSave<LineInfo>(type, DownloadVersionType.Normal, "/line/getLine/lineDownload");
                        break;
                    case BasicDataType.LINE_SECTION:
                        DownloadAndSave<LineSectionInfo>(type, DownloadVersionType.Normal, "/line/getLineSection/lineSectionDownload");
                        break;
                    case BasicDataType.LINE_FREQUENCY:
                        DownloadAndSave<LineFrequencyInfo>(type, DownloadVersionType.Normal, "/line/getLineFrequency/lineFrequencyDownload");
                        break;
                    case BasicDataType.CUS:
                        DownloadAndSave<CustomerInfo>(type, DownloadVersionType.Normal, "/station/getCustomer/customerDownload");
                        break;
                    case BasicDataType.BIG_PROBLEM:
                        DownloadAndSave<BigProblemInfo>(type, DownloadVersionType.Normal, "/masterData/getBigProblem/bigProblemDownload");
                        break;
                    case BasicDataType.SMALL_PROBLEM:
                        DownloadAndSave<SmallProblemInfo>(type, DownloadVersionType.Normal, "/masterData/getSmallProblem/smallProblemDownload");
                        break;
                    case BasicDataType.STATION:
                        DownloadAndSave<StationInfo>(type, DownloadVersionType.Normal, "/station/getStation/stationDownload");
                        break;
                    case BasicDataType.STATION_ORG_ADD:
                        DownloadAndSave<StationOrgAddInfo>(type, DownloadVersionType.Normal, "/station/getStationOrgAdd/stationOrgAddDownload");
                        break;
                    case BasicDataType.DICT:
                        DownloadAndSave<DictEntityInfo>(type, DownloadVersionType.Normal, "/baseData/getDict/dictDownload");
                        break;
                    case BasicDataType.CHARGE_EFFECTIVE:
                        DownloadAndSave<ChargeEffectiveInfo>(type, DownloadVersionType.Normal, "/masterData/getChargeEffective/chargeEffectiveDownload");
                        break;
                    case BasicDataType.WEIGHT:
                        DownloadAndSave<WeightInfo>(type, DownloadVersionType.Normal, "/baseData/getWeight/weightDownload");
                        break;
                    case BasicDataType.ORG_BUSINESS_RULE:
                        DownloadAndSave<OrgBusinessRuleInfo>(type, DownloadVersionType.Normal, "/masterData/getOrganBusinessRule/organBusinessRuleDownload");
                        break;
                    case BasicDataType.ORG_RELATION:
                        DownloadAndSave<WebSiteRelationBindingInfo>(type, DownloadVersionType.Normal, "/masterData/getWebSiteRelationBinding/webSiteRelationBindingDownload");
                        break;
                    case BasicDataType.SPECIAL_BILL:
                        DownloadAndSave<SpecialBillInfo>(type, DownloadVersionType.Normal, "/meterial/getSpecialBill/specialBillDownload");
                        break;
                    // Big-material data is fully replaced when the recorded last download is
                    // missing, unreadable or at least 6 hours old, and fetched incrementally
                    // otherwise.
                    case BasicDataType.BIG_MATERIAL: //只有大货物信息  下载有所不同
                        DateTime localtime = new DateTime();
                        // Captured once, so the same instant is compared with the stored time and
                        // written back afterwards.
                        localtime = DateTime.Now;
                        try
                        {
                            // Creating an empty file makes ReadLine return null on first use,
                            // which leads to the full-download branch. If the Config folder does
                            // not exist, Create throws and the catch block does the full download.
                            _filePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "/Config", loginDate);
                            //文件不存在则先创建文件
                            if (!System.IO.File.Exists(_filePath))
                                System.IO.File.Create(_filePath).Dispose();

                            System.IO.StreamReader sr = new System.IO.StreamReader(_filePath, System.Text.Encoding.Default);
                            string oldtime = sr.ReadLine();
                            sr.Dispose();
                            sr.Close();                            
                            if (oldtime != null)
                            {
                                // Text that Convert.ToDateTime cannot parse throws and falls into
                                // the catch, which does a full download.
                                DateTime LoginDate = Convert.ToDateTime(oldtime);
                                TimeSpan ts = localtime - LoginDate;

                                // Example: last time 08:00 and now 13:30 gives 5.5 hours, so
                                // Normal; at 14:00 it is 6.0 hours, so All.
                                if (ts.TotalHours >= 6)
                                {
                                    DownloadAndSave<BigMaterialInfo>(type, DownloadVersionType.All, "/meterial/getBigMaterial/bigMaterialDownload");
                                    // The timestamp is rewritten after the download whether or not
                                    // it succeeded, because DownloadAndSave<T> reports failures
                                    // only through events.
                                    System.IO.File.WriteAllText(_filePath, string.Empty);
                                    System.IO.File.WriteAllText(_filePath, localtime.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                                else
                                {
                                    DownloadAndSave<BigMaterialInfo>(type, DownloadVersionType.Normal, "/meterial/getBigMaterial/bigMaterialDownload");
                                    System.IO.File.WriteAllText(_filePath, string.Empty);
                                    System.IO.File.WriteAllText(_filePath, localtime.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                            }
                            else
                            {
                                DownloadAndSave<BigMaterialInfo>(type, DownloadVersionType.All, "/meterial/getBigMaterial/bigMaterialDownload");
                                System.IO.File.WriteAllText(_filePath, string.Empty);
                                System.IO.File.WriteAllText(_filePath, localtime.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure above ends in a full download. If the timestamp write
                            // here fails again, for example because the folder is still missing,
                            // the exception goes to the outer catch after the download has already
                            // run.
                            DownloadAndSave<BigMaterialInfo>(type, DownloadVersionType.All, "/meterial/getBigMaterial/bigMaterialDownload");
                            System.IO.File.WriteAllText(_filePath, string.Empty);
                            System.IO.File.WriteAllText(_filePath, localtime.ToString("yyyy-MM-dd HH:mm:ss"));
                        }


                        break;
                    case BasicDataType.BUILD_BAG_RULE:
                        DownloadAndSave<BagRuleInfo>(type, DownloadVersionType.Normal, "/bagRole/getBagRule/BagRuleDownload");
                        break;
                    case BasicDataType.VOICE_SORT:
                        DownloadAndSave<RecordPortInfo>(type, DownloadVersionType.Normal, "/getSoundsFloor/soundsFloorDownload");
                        break;
                    case BasicDataType.THIRD_SCAN_RULE:
                        DownloadAndSave<ThirdScanRuleInfo>(type, DownloadVersionType.Normal, "/masterData/getThirdScanRule/thirdScanRuleDownload");
                        break;
                    case BasicDataType.ENCRYPT_RULE:
                        DownloadAndSave<EncryptRuleInfo>(type, DownloadVersionType.Normal, "/masterData/getEncryptRule/encryptRuleDownload");
                        break;
                    case BasicDataType.CAMERA_INFO:
                        DownloadAndSave<CameraInfo>(type, DownloadVersionType.Normal, "/getDeviceList/getDeviceListDownload");
                        break;
                    case BasicDataType.OSD_CAMERA_INFO:
                        DownloadAndSave<MonitorCameraInfo>(type, DownloadVersionType.Normal, "/getCamera/onlyCameraDownload");
                        break;
					case BasicDataType.ORG_WEIGHT:
                        DownloadAndSave<OrgWeightInfo>(type, DownloadVersionType.Normal, "/expOrgWeightDefined/getOrgWeightListDownload");
                        break;
                    case BasicDataType.SORTDESK_CONFIG:
                        DownloadAndSave<SortDeskConfigInfo>(type, DownloadVersionType.Normal, "/enterSmartDrawerSorting/smartDrawerSortingDownload");
                        break;
                    case BasicDataType.STATION_PARAMETER:
                        DownloadAndSave<StationParameterInfo>(type, DownloadVersionType.Normal, "/focusPermissionApply/getFocusPermissionApplyDownload");
                        break;
                    case BasicDataType.CAN_BUILD_GREEN:
                        DownloadAndSave<OrgBuildGreenPackageInfo>(type, DownloadVersionType.All, "/environmentBag/getEnvironmentBagConfigList");
                        break;
                    case BasicDataType.FIRST_YARD_TAKING:
                        DownloadAndSave<FirstYardTakingInfo>(type, DownloadVersionType.Normal, "/firstCode/firstCodeDownload");
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException(ex, PolicyEmnu.Publish);
            }
        }

        /// <summary>
        /// 下载某类基础资料并存入数据库
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <param name="url"></param>
        private void DownloadAndSave<T>(BasicDataType type, DownloadVersionType downloadVersionType, string url)
            where T : BaseDownloadInfo, new()
        {
            // Errors anywhere in the loop are logged and end this type only; the caller never sees
            // them.
            try
            {
                // Endpoint paths from the switch are appended to the address of the
                // baseURLForDownload service entry; if that entry is missing the base is null and
                // only the path is sent.
                string azureBaseUrl = ServiceConfigs.GetServiceElement("baseURLForDownload")?.ServiceAddress;
                long total = 0;
                string typeName = "";
                DataVersionInfo filterCondition = new DataVersionInfo();
                filterCondition.StationCode = AuthManager.AuthUserInfo.StationId;
                // The enum name is the stored type code, used both for the version lookup and for
                // the display name in messages.
                filterCondition.BasicDataType = type.ToString();
                GetBasicDataType(filterCondition.BasicDataType, ref typeName);
                int nRowNum;
                BasicDataRequest baseReq;
                BasicDataResponse<T> baseResp;
                do
                {
                    // Page size is 1000, or 2000 for VOICE_SORT, BIG_MATERIAL and CAN_BUILD_GREEN.
                    nRowNum = 1000;
                    if (type == BasicDataType.VOICE_SORT || type == BasicDataType.BIG_MATERIAL || type == BasicDataType.CAN_BUILD_GREEN)
                    {
                        nRowNum = 2000;
                    }

                    baseReq = new BasicDataRequest()
                    {
                        OrgCode = AuthManager.AuthUserInfo.StationId,
                        RowNum = nRowNum
                    };

                    /*大货物业务本次是全量更新，有区域表被删除的情况*/
                    if (downloadVersionType == DownloadVersionType.All)//全量更新  采集所有的基础更新数据
                    {
                        // All mode applies only to the first pass. Local rows of the type are
                        // deleted, version 0 is requested and the mode switches to Normal, so
                        // later pages read the stored version instead of deleting again.
                        baseReq.VersionNo = 0;//全部更新的时候，版本号设置为0，才能保证查询的数据量为全量
                        basicDataDao.DeleteBasicData(type);
                        downloadVersionType = DownloadVersionType.Normal;
                    }
                    else
                    {
                        // The stored version for this station and type is read again on every pass
                        // of the loop.
                        baseReq.VersionNo = versionDao.GetVersion(filterCondition);
                        if (baseReq.VersionNo == 0)
                        {
                            baseReq.VersionNo = 0;
                        }
                        else
                        {
                            // In Split mode the stored version is lowered by one before it is
                            // sent.
                            if (downloadVersionType == DownloadVersionType.Split)//分包更新
                            {
                                baseReq.VersionNo = baseReq.VersionNo - 1;  //当前版本号查询的数据量为0时，需要将其-1存回去，否则永远查询的是他
                            }

                            // A version equal to the one sent on the previous request is raised by
                            // one, so the same page is not requested twice. Example: stored 57 and
                            // last request 57 sends 58. With nVersion at 0 after an empty page, a
                            // stored 57 is sent as is, and a stored 0 skips this check.
                            if (baseReq.VersionNo == nVersion)
                            {
                                baseReq.VersionNo = baseReq.VersionNo + 1;
                            }
                        }
                    }
                    // The request carries station, page size and version, and the body is sent as
                    // JSON.
                    baseResp = NetHelper.SendJsonDataForSearch<BasicDataResponse<T>>(azureBaseUrl + url, baseReq, 30);
                    // Recorded before the response is checked, so a failed request still counts as
                    // the last version sent.
                    nVersion = baseReq.VersionNo.Value;
                    // Codes 200 and 300 are both accepted. Anything else, or no response at all,
                    // reports a failure and ends this type without storing the page.
                    if (baseResp == null || (baseResp.Code != 200 && baseResp.Code != 300))
                    {
                        OnDownloadChanged(typeName + "下载失败!");
                        return;
                    }
                    // An empty page ends this type. The message depends on whether any rows were
                    // stored in this run, and nVersion is cleared so the next type starts with no
                    // previous version.
                    if (baseResp.Data == null || baseResp.Data.Count == 0)
                    {
                        if (total == 0)
                            OnDownloadChanged(typeName + "当前版本号无数据更新.");
                        else
                            OnDownloadChanged("此次下载" + typeName + total + "条");
                        nVersion = 0;//清空上次的版本信息
                        return;
                    }
                    // A stored count of zero or less is treated as a storage failure and ends this
                    // type; pages stored earlier in the run stay in the database.
                    long count = basicDataDao.StoreBasicData<T>(type, typeName, baseResp.Data);
                    if (count > 0)
                    {
                        total += count;
                    }
                    else
                    {
                        OnDownloadChanged(typeName + "存入数据库失败.");
                        return;
                    }
                }
                //一次获取超过1000条数据则继续下载剩下的数据
                while (type == BasicDataType.VOICE_SORT || type == BasicDataType.BIG_MATERIAL || baseResp.Data.Count >= 1000);
                 // Reached only when the loop ends on a short page, because the empty-page and
                 // failure paths return before it.
                 OnDownloadChanged("此次下载" + typeName + total + "条");
               
            }
            catch (Exception ex)
            {
                Logger.Write("下载数据异常:" + ex);  
            }
        }

        /// <summary>
        /// Matches the code against BasicDataType field names, ignoring case, and returns the enum
        /// value with its display text. An unknown code gives a null name and SCAN_RULE, so such an
        /// entry in the version list downloads scan rules again.
        /// </summary>
        private BasicDataType GetBasicDataType(string basicDataTypeCode, ref string basicDataTypeName)
        {
            foreach (EnumDescription enumDes in EnumDescription.GetFieldTexts(typeof(BasicDataType)))
            {
                if (enumDes.FieldName.ToLower() == basicDataTypeCode.ToLower())
                {
                    basicDataTypeName = enumDes.EnumDisplayText;
                    return (BasicDataType)enumDes.EnumValue;
                }
            }
            basicDataTypeName = null;
            return BasicDataType.SCAN_RULE;
        }
        #endregion

        #region 事件触发器
        /// <summary>
        /// Handlers run on the calling thread; with no subscriber nothing happens.
        /// </summary>
        private void OnDownloadCompleted(bool success, Exception ex)
        {
            if (DownloadCompleted != null)
                DownloadCompleted(success, ex);
        }

        private void OnDownloadChanged(string message)
        {
            if (DownloadChanged != null)
                DownloadChanged(message);
        }
        #endregion
    }
}
