/*
 * Writes downloaded master-data lists into the local table for each data type and keeps one
 * version record per type through a single VersionDao. StoreBasicData takes a list of any element
 * type and casts it to the contract list that the given BasicDataType expects. It then drops
 * repeated Ids, hands the rest to that type's DAO and, only when the DAO reports storing every
 * item, saves a DataVersionInfo with the display name, the table's row total, the local download
 * time and the highest VersionNo. DeleteBasicData empties the table for three types and saves
 * version 0 for them. Both methods stamp the record with module "MDM" and the signed-in user's
 * station from AuthManager, so AuthUserInfo must be set before either is called.
 */
using C5.Mdm.Client.Service.Dao;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Utility;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;

namespace C5.Mdm.Client.Service.Dao
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. Each instance owns one VersionDao
    /// for all version writes, while the per-table DAOs are created fresh inside every case and are
    /// not kept between calls.
    /// </summary>
    class BasicDataDao
    {
        /// <summary>
        /// Shared by both methods for every version write. SaveMaxVersion is always given the
        /// BasicDataType as well as the info, so this one instance serves all data types.
        /// </summary>
        private NORRAREL.SubSystem.Mdm.Client.VersionDao versionDao = null;

        /// <summary>
        /// Creates the VersionDao here so versionDao is already set when either method reaches
        /// SaveMaxVersion.
        /// </summary>
        public BasicDataDao()
        {
            versionDao = new NORRAREL.SubSystem.Mdm.Client.VersionDao();
        }


        /// <summary>
        /// Empties the local table for BIG_MATERIAL, EMP or CAN_BUILD_GREEN and returns the number
        /// that table's Delete reports. Any other type, including every other type StoreBasicData
        /// accepts, deletes nothing, writes no version and returns 0.
        /// </summary>
        public long DeleteBasicData(NORRAREL.SubSystem.Mdm.Client.BasicDataType type)
        {
            long count = 0;

            // Built before the switch so every handled case writes the same type name, module and
            // station. Only Version is filled per case; BasicDataTypeName, Totle and DownloadTime
            // are never set on this path, so the saved record carries whatever defaults
            // DataVersionInfo has for them.
            NORRAREL.SubSystem.Mdm.Contract.DataVersionInfo info = new NORRAREL.SubSystem.Mdm.Contract.DataVersionInfo { BasicDataType = type.ToString(), BelongModule = "MDM", StationCode = AuthManager.AuthUserInfo.StationId };
            switch (type)
            {
                // Clears every big-material row, then saves version 0 under this type. That
                // replaces the highest VersionNo that StoreBasicData last saved, so the version
                // record no longer describes rows that are gone.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.BIG_MATERIAL:
                    NORRAREL.SubSystem.Mdm.Client.BigMaterialDao bigMaterialDao = new NORRAREL.SubSystem.Mdm.Client.BigMaterialDao();
                    count = bigMaterialDao.Delete();
                    info.Version = 0;
                    versionDao.SaveMaxVersion(type, info);
                    break;
                // Same steps for employees: a new EmployeeDao deletes the table and version 0 is
                // saved under the EMP key. The version is reset even when Delete reports 0 because
                // the table was already empty.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.EMP:
                    NORRAREL.SubSystem.Mdm.Client.EmployeeDao dao = new NORRAREL.SubSystem.Mdm.Client.EmployeeDao();
                    count = dao.Delete();
                    info.Version = 0;
                    versionDao.SaveMaxVersion(type, info);
                    break;
                // Same steps for the green-package table. Its Store path further down saves a
                // version only after a successful store, so after this reset the version stays at
                // 0 until a later non-empty store succeeds.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.CAN_BUILD_GREEN:
                    NORRAREL.SubSystem.Mdm.Client.OrgBuildGreenPackageDao orgBuildGreenPackageDao = new NORRAREL.SubSystem.Mdm.Client.OrgBuildGreenPackageDao();
                    count = orgBuildGreenPackageDao.Delete();
                    info.Version = 0;
                    versionDao.SaveMaxVersion(type, info);
                    break;
               

                // Unlisted types fall through with count still 0. Their tables and version records
                // are left untouched.
                default:
                    break;
            }





            // For handled types this is Delete's own result. The version write above runs before
            // it and does not depend on its value.
            return count;
        }


        /// <summary>
        /// The list's element type must match the contract type the case expects, for example
        /// EmployeeInfo for EMP or WebSiteRelationBindingInfo for ORG_RELATION. Each case casts
        /// with 'as', so a list of any other type becomes null, nothing is stored and 0 is
        /// returned. The result is whatever the DAO's Store reports, and it is returned even when
        /// the version record is not saved. The name argument is used only as BasicDataTypeName.
        /// </summary>
        public long StoreBasicData<T>(NORRAREL.SubSystem.Mdm.Client.BasicDataType type, String name, List<T> list)
        {
            long count = 0;

            // Shared by whichever case runs. A case fills BasicDataTypeName, Totle, DownloadTime
            // and Version just before SaveMaxVersion, so a call that stores nothing never writes a
            // version record for its type.
            NORRAREL.SubSystem.Mdm.Contract.DataVersionInfo info = new NORRAREL.SubSystem.Mdm.Contract.DataVersionInfo { BasicDataType = type.ToString(), BelongModule = "MDM", StationCode = AuthManager.AuthUserInfo.StationId };
            switch (type)
            {
                // Every case from here down to ORG_WEIGHT follows the same steps. It returns 0 for
                // a null list and casts to the contract list type. It then drops repeated Ids,
                // stores the rest and counts the whole table. Finally it saves the version only
                // when Store's count equals the size of the deduplicated list.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.EMP:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.EmployeeInfo> emplist =
                      list as List<NORRAREL.SubSystem.Mdm.Contract.EmployeeInfo>;
                    if (emplist != null)
                    {
                        // GroupBy keeps groups in the order their first member appears, and First
                        // takes the earliest item of each group. For Ids 7, 3, 7, 5 the second 7
                        // is dropped and OrderBy gives 3, 5, 7. Store therefore always receives
                        // unique Ids in ascending order, and Count below is 3, not 4.
                        emplist = emplist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    // Besides skipping an empty download, this check keeps Max below from running
                    // on an empty sequence, which would throw. An empty list leaves the table and
                    // the saved version as they were and returns 0.
                    if (emplist != null && emplist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.EmployeeDao dao = new NORRAREL.SubSystem.Mdm.Client.EmployeeDao();
                        count = dao.Store(emplist);
                        // Totle is the size of the whole local table after the store, not of this
                        // batch. Storing 4 employees into a table that ends with 120 rows records
                        // 120.
                        int tot = dao.FindAllUser().Count;
                        // count is a long and Count an int, compared after widening. If Store
                        // reports fewer, say 3 of 4, the rows it wrote stay in the table but no
                        // version is saved and 3 is still returned to the caller.
                        if (emplist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            // Local clock time with a 24-hour clock, so a quarter past two in the
                            // afternoon is written with hour 14.
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // Max takes the highest VersionNo among the stored items, and the
                            // ToString and long.Parse round trip turns it into the long that
                            // Version holds. Items with VersionNo 12, 40 and 33 save Version 40.
                            info.Version = long.Parse(emplist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Scan rules use the same steps. FindScanRole's list size supplies the table
                // total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.SCAN_RULE:
                    if (list == null)
                        return 0;

                    List<NORRAREL.SubSystem.Mdm.Contract.ScanRuleInfo> sclist =
                     list as List<NORRAREL.SubSystem.Mdm.Contract.ScanRuleInfo>;
                    if (sclist != null)
                    {
                        // Repeated Ids keep only their first occurrence, exactly as in the EMP
                        // case, so the count compared below is the unique-Id count.
                        sclist = sclist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                   
                    if (sclist != null && sclist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.ScanRuleDao dao = new NORRAREL.SubSystem.Mdm.Client.ScanRuleDao();
                        count = dao.Store(sclist);
                        int tot = dao.FindScanRole().Count;
                        if (sclist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(sclist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }



                    break;
                // Lines use the same steps with LineDao. FindLine's list size supplies the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.LINE:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.LineInfo> linelist =
                     list as List<NORRAREL.SubSystem.Mdm.Contract.LineInfo>;
                    if (linelist != null)
                    {
                        linelist = linelist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (linelist != null && linelist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.LineDao dao = new NORRAREL.SubSystem.Mdm.Client.LineDao();
                        count = dao.Store(linelist);
                        int tot = dao.FindLine().Count;
                        // A partial store leaves the LINE version where it was, so the saved
                        // version keeps its value from the last store in which every item was
                        // written.
                        if (linelist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(linelist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }



                    break;
                // Line sections use the same steps. FindLineSection's size is the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.LINE_SECTION:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.LineSectionInfo> linesectionlist =
                            list as List<NORRAREL.SubSystem.Mdm.Contract.LineSectionInfo>;
                    if (linesectionlist != null)
                    {
                        linesectionlist = linesectionlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (linesectionlist != null && linesectionlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.LineSectionDao dao = new NORRAREL.SubSystem.Mdm.Client.LineSectionDao();
                        count = dao.Store(linesectionlist);
                        int tot = dao.FindLineSection().Count;
                        if (linesectionlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(linesectionlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }



                    break;
                // Line frequencies use the same steps through lineFrequencyDao, and
                // FindlineFrequency gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.LINE_FREQUENCY:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.LineFrequencyInfo> lineFrequenlist =
                           list as List<NORRAREL.SubSystem.Mdm.Contract.LineFrequencyInfo>;
                    if (lineFrequenlist != null)
                    {
                        lineFrequenlist = lineFrequenlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (lineFrequenlist != null && lineFrequenlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.lineFrequencyDao dao = new NORRAREL.SubSystem.Mdm.Client.lineFrequencyDao();
                        count = dao.Store(lineFrequenlist);
                        int tot = dao.FindlineFrequency().Count;
                        if (lineFrequenlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(lineFrequenlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }



                    break;
                // Customers use the same steps with CustomerDao. FindAllCustomer's size is the
                // total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.CUS:
                    if (list == null)
                        return 0;


                    List<NORRAREL.SubSystem.Mdm.Contract.CustomerInfo> cuslist =
                            list as List<NORRAREL.SubSystem.Mdm.Contract.CustomerInfo>;
                    if (cuslist != null)
                    {
                        cuslist = cuslist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (cuslist != null && cuslist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.CustomerDao dao = new NORRAREL.SubSystem.Mdm.Client.CustomerDao();
                        count = dao.Store(cuslist);
                        int tot = dao.FindAllCustomer().Count;
                        // With 50 downloaded customers of which 2 repeat an Id, Store receives 48.
                        // The version is saved only if Store reports 48.
                        if (cuslist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(cuslist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Big problem entries use the same steps with BigProblemDao and FindBigProblem.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.BIG_PROBLEM:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.BigProblemInfo> bplist =
                         list as List<NORRAREL.SubSystem.Mdm.Contract.BigProblemInfo>;
                    if (bplist != null)
                    {
                        bplist = bplist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (bplist != null && bplist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.BigProblemDao dao = new NORRAREL.SubSystem.Mdm.Client.BigProblemDao();
                        count = dao.Store(bplist);
                        int tot = dao.FindBigProblem().Count;
                        if (bplist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(bplist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Small problem entries use the same steps with SmallProblemDao and
                // FindSmallProblem.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.SMALL_PROBLEM:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.SmallProblemInfo> splist =
                      list as List<NORRAREL.SubSystem.Mdm.Contract.SmallProblemInfo>;
                    if (splist != null)
                    {
                        splist = splist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (splist != null && splist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.SmallProblemDao dao = new NORRAREL.SubSystem.Mdm.Client.SmallProblemDao();
                        count = dao.Store(splist);
                        int tot = dao.FindSmallProblem().Count;
                        if (splist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(splist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Stations use the same steps. FindAllStation gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.STATION:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.StationInfo> stationlist =
                        list as List<NORRAREL.SubSystem.Mdm.Contract.StationInfo>;
                    if (stationlist != null)
                    {
                        stationlist = stationlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (stationlist != null && stationlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.StationDao dao = new NORRAREL.SubSystem.Mdm.Client.StationDao();
                        count = dao.Store(stationlist);
                        int tot = dao.FindAllStation().Count;
                        if (stationlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(stationlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // StationOrgAddInfo lists use the same steps with StationOrgAddDao.
                // FindAllStationOrgAdd gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.STATION_ORG_ADD:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.StationOrgAddInfo> sorglist =
                        list as List<NORRAREL.SubSystem.Mdm.Contract.StationOrgAddInfo>;
                    if (sorglist != null)
                    {
                        sorglist = sorglist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (sorglist != null && sorglist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.StationOrgAddDao dao = new NORRAREL.SubSystem.Mdm.Client.StationOrgAddDao();
                        count = dao.Store(sorglist);
                        int tot = dao.FindAllStationOrgAdd().Count;
                        if (sorglist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(sorglist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Dictionary entries use the same steps. FindAllDict gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.DICT:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.DictEntityInfo> dictlist =
                        list as List<NORRAREL.SubSystem.Mdm.Contract.DictEntityInfo>;
                    if (dictlist != null)
                    {
                        dictlist = dictlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (dictlist != null && dictlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.DictDao dao = new NORRAREL.SubSystem.Mdm.Client.DictDao();
                        count = dao.Store(dictlist);
                        int tot = dao.FindAllDict().Count;
                        if (dictlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(dictlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Charge-effective entries use the same steps with ChargeEffectiveDao.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.CHARGE_EFFECTIVE:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.ChargeEffectiveInfo> ceflist =
                        list as List<NORRAREL.SubSystem.Mdm.Contract.ChargeEffectiveInfo>;
                    if (ceflist != null)
                    {
                        ceflist = ceflist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (ceflist != null && ceflist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.ChargeEffectiveDao dao = new NORRAREL.SubSystem.Mdm.Client.ChargeEffectiveDao();
                        count = dao.Store(ceflist);
                        // The total is read before the count comparison, so it is fetched even
                        // when the version is not saved.
                        int tot = dao.FindAllChargeEffective().Count;

                        if (ceflist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(ceflist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Weight entries use the same steps with WeightDao and FindAllWeight.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.WEIGHT:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.WeightInfo> weightlist =
                        list as List<NORRAREL.SubSystem.Mdm.Contract.WeightInfo>;
                    if (weightlist != null)
                    {
                        weightlist = weightlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (weightlist != null && weightlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.WeightDao dao = new NORRAREL.SubSystem.Mdm.Client.WeightDao();
                        count = dao.Store(weightlist);
                        int tot = dao.FindAllWeight().Count;
                        if (weightlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(weightlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Org business rules use the same steps with one difference noted below.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.ORG_BUSINESS_RULE:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.OrgBusinessRuleInfo> obrlist =
                       list as List<NORRAREL.SubSystem.Mdm.Contract.OrgBusinessRuleInfo>;
                    if (obrlist != null)
                    {
                        obrlist = obrlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (obrlist != null && obrlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.OrgBusinessRuleDao dao = new NORRAREL.SubSystem.Mdm.Client.OrgBusinessRuleDao();
                        count = dao.Store(obrlist);
                        // FindOrgBusinessRuleCount returns the row count as an int directly, where
                        // the other cases take Count of a returned list.
                        int tot = dao.FindOrgBusinessRuleCount();
                        if (obrlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(obrlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // ORG_RELATION expects a list of WebSiteRelationBindingInfo, not a type named
                // after the key, so a caller passing any other element type stores nothing and
                // gets 0.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.ORG_RELATION:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.WebSiteRelationBindingInfo> orlist =
                      list as List<NORRAREL.SubSystem.Mdm.Contract.WebSiteRelationBindingInfo>;
                    if (orlist != null)
                    {
                        orlist = orlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (orlist != null && orlist.Count > 0)
                    {
                        // Stored through WebSiteRelationBindingDao. FindAllWebSiteRelationBinding
                        // gives the total.
                        NORRAREL.SubSystem.Mdm.Client.WebSiteRelationBindingDao dao = new NORRAREL.SubSystem.Mdm.Client.WebSiteRelationBindingDao();
                        count = dao.Store(orlist);
                        int tot = dao.FindAllWebSiteRelationBinding().Count;
                        if (orlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(orlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Special bills use the same steps with SpecialBillDao and FindAllSpecialBill.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.SPECIAL_BILL:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.SpecialBillInfo> spelist =
                           list as List<NORRAREL.SubSystem.Mdm.Contract.SpecialBillInfo>;
                    if (spelist != null)
                    {
                        spelist = spelist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (spelist != null && spelist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.SpecialBillDao dao = new NORRAREL.SubSystem.Mdm.Client.SpecialBillDao();
                        count = dao.Store(spelist);
                        int tot = dao.FindAllSpecialBill().Count;
                        if (spelist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(spelist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Big materials use the same steps. This is one of the types DeleteBasicData can
                // clear; after such a clear the version is 0 until a store here succeeds and saves
                // the new maximum.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.BIG_MATERIAL:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.BigMaterialInfo> bmlist =
                            list as List<NORRAREL.SubSystem.Mdm.Contract.BigMaterialInfo>;
                    if (bmlist != null)
                    {
                        bmlist = bmlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (bmlist != null && bmlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.BigMaterialDao dao = new NORRAREL.SubSystem.Mdm.Client.BigMaterialDao();
                        count = dao.Store(bmlist);
                        int tot = dao.FindAllBigMaterial().Count;
                        if (bmlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(bmlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;

                // BUILD_BAG_RULE expects BagRuleInfo items and stores them through BagRuleDao.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.BUILD_BAG_RULE:
                    if (list == null)
                        return 0;

                    List<NORRAREL.SubSystem.Mdm.Contract.BagRuleInfo> bglist =
                          list as List<NORRAREL.SubSystem.Mdm.Contract.BagRuleInfo>;
                    if (bglist != null)
                    {

                        bglist = bglist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }


                    if (bglist != null && bglist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.BagRuleDao dao = new NORRAREL.SubSystem.Mdm.Client.BagRuleDao();
                        count = dao.Store(bglist);
                        int tot = dao.FindAllBagRule().Count;
                        if (bglist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(bglist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;

                // VOICE_SORT expects RecordPortInfo items and stores them through RecordPortDao.
                // FindAllRecordPort gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.VOICE_SORT:
                    if (list == null)
                        return 0;

                    List<NORRAREL.SubSystem.Mdm.Contract.RecordPortInfo> voicelist =
                           list as List<NORRAREL.SubSystem.Mdm.Contract.RecordPortInfo>;
                    if (voicelist != null)
                    {
                        voicelist = voicelist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }


                    if (voicelist != null && voicelist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.RecordPortDao dao = new NORRAREL.SubSystem.Mdm.Client.RecordPortDao();
                        count = dao.Store(voicelist);
                        int tot = dao.FindAllRecordPort().Count;
                        if (voicelist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(voicelist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }

                    break;
                // Third-party scan rules use the same steps. FindThirdScanRole gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.THIRD_SCAN_RULE:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.ThirdScanRuleInfo> thirdscanlist =
                             list as List<NORRAREL.SubSystem.Mdm.Contract.ThirdScanRuleInfo>;
                    if (thirdscanlist != null)
                    {
                        thirdscanlist = thirdscanlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (thirdscanlist != null && thirdscanlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.ThirdScanRuleDao dao = new NORRAREL.SubSystem.Mdm.Client.ThirdScanRuleDao();
                        count = dao.Store(thirdscanlist);
                        int tot = dao.FindThirdScanRole().Count;
                        if (thirdscanlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(thirdscanlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Encryption rules use the same steps with EncryptRuleDao and FindEncryptRule.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.ENCRYPT_RULE:
                    if (list == null)
                        return 0;


                    List<NORRAREL.SubSystem.Mdm.Contract.EncryptRuleInfo> ruelInfolist =
                                list as List<NORRAREL.SubSystem.Mdm.Contract.EncryptRuleInfo>;
                    if (ruelInfolist != null)
                    {
                        ruelInfolist = ruelInfolist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (ruelInfolist != null && ruelInfolist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.EncryptRuleDao dao = new NORRAREL.SubSystem.Mdm.Client.EncryptRuleDao();
                        count = dao.Store(ruelInfolist);
                        int tot = dao.FindEncryptRule().Count;
                        if (ruelInfolist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(ruelInfolist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // CAMERA_INFO expects CameraInfo items and stores them through CameraDao.
                // FindCameraInfo gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.CAMERA_INFO:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.CameraInfo> canmerlist =
                                 list as List<NORRAREL.SubSystem.Mdm.Contract.CameraInfo>;
                    if (canmerlist != null)
                    {
                        canmerlist = canmerlist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (canmerlist != null && canmerlist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.CameraDao dao = new NORRAREL.SubSystem.Mdm.Client.CameraDao();
                        count = dao.Store(canmerlist);
                        int tot = dao.FindCameraInfo().Count;
                        if (canmerlist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(canmerlist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // OSD_CAMERA_INFO expects MonitorCameraInfo items and stores them through
                // MonitorCameraDao. FindMonitorCamera gives the total.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.OSD_CAMERA_INFO:
                    if (list == null)
                        return 0;
                    List<NORRAREL.SubSystem.Mdm.Contract.MonitorCameraInfo> monitorCamerInfolist =
                                     list as List<NORRAREL.SubSystem.Mdm.Contract.MonitorCameraInfo>;
                    if (monitorCamerInfolist != null)
                    {
                        monitorCamerInfolist = monitorCamerInfolist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (monitorCamerInfolist != null && monitorCamerInfolist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.MonitorCameraDao dao = new NORRAREL.SubSystem.Mdm.Client.MonitorCameraDao();
                        count = dao.Store(monitorCamerInfolist);
                        int tot = dao.FindMonitorCamera().Count;
                        if (monitorCamerInfolist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(monitorCamerInfolist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Org weights use the same steps with OrgWeightDao and FindAllOrgWeight. This is
                // the last case built on the shared pattern.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.ORG_WEIGHT:
                    if (list == null)
                        return 0;

                    List<NORRAREL.SubSystem.Mdm.Contract.OrgWeightInfo> orgweliInfolist =
                                     list as List<NORRAREL.SubSystem.Mdm.Contract.OrgWeightInfo>;
                    if (orgweliInfolist != null)
                    {
                        orgweliInfolist = orgweliInfolist.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
                    }

                    if (orgweliInfolist != null && orgweliInfolist.Count > 0)
                    {
                        NORRAREL.SubSystem.Mdm.Client.OrgWeightDao dao = new NORRAREL.SubSystem.Mdm.Client.OrgWeightDao();
                        count = dao.Store(orgweliInfolist);
                        int tot = dao.FindAllOrgWeight().Count;
                        if (orgweliInfolist.Count == count)
                        {
                            info.BasicDataTypeName = name;
                            info.Totle = tot;
                            info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            info.Version = long.Parse(orgweliInfolist.Max(m => m.VersionNo).ToString());
                            versionDao.SaveMaxVersion(type, info);
                        }
                    }
                    break;
                // Sort desk configs skip the separate null test. The null-conditional chain below
                // carries a null list, or a failed cast, through to the single check that follows.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.SORTDESK_CONFIG:

                    List<SortDeskConfigInfo> configInfolist = list as List<SortDeskConfigInfo>;

               
                        // The '?.' makes the whole GroupBy chain yield null when configInfolist is
                        // null. A non-null list is deduplicated by Id and sorted, as in the cases
                        // above.
                        configInfolist = configInfolist?.GroupBy(p => p.Id)
                                  .Select(g => g.First())
                                  .OrderBy(s => s.Id)
                                  .ToList();
             

                    // One check covers both a null and an empty list, so Store and Max below only
                    // ever see at least one item.
                    if (configInfolist == null || configInfolist.Count == 0)
                    {
                        return 0;
                    }

                    // Switch sections share the switch block's local declaration space, and 'dao'
                    // and 'tot' are already declared inside nested blocks of the earlier cases, so
                    // variables declared directly in a case need names of their own, such as dao1
                    // and tot1.
                    NORRAREL.SubSystem.Mdm.Client.SortDeskConfigDao dao1 = new NORRAREL.SubSystem.Mdm.Client.SortDeskConfigDao();
                    count = dao1.Store(configInfolist);
                    int tot1 = dao1.FindAll().Count;
                    if (configInfolist.Count == count)
                    {
                        info.BasicDataTypeName = name;
                        info.Totle = tot1;
                        info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // VersionNo is assigned straight to Version here, without the string round
                        // trip used above, so its type must convert implicitly to long.
                        info.Version = configInfolist.Max(m => m.VersionNo);
                        versionDao.SaveMaxVersion(type, info);
                    }
                    break;

                // Station parameters are stored without deduplication, so repeated Ids reach Store
                // unchanged and the count comparison uses the raw list size.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.STATION_PARAMETER:

                    List<StationParameterInfo> parameterInfo = list as List<StationParameterInfo>;


                    if (parameterInfo == null || parameterInfo.Count == 0)
                    {
                        return 0;

                    }

                    NORRAREL.SubSystem.Mdm.Client.StationParameterDao dao2 = new NORRAREL.SubSystem.Mdm.Client.StationParameterDao();
                    count = dao2.Store(parameterInfo);
                    // dao2 and tot3 follow the same naming need as dao1: they are declared at
                    // switch-section level.
                    int tot3 = dao2.FindAllStationParameter().Count;
                    if (parameterInfo.Count == count)
                    {
                        info.BasicDataTypeName = name;
                        info.Totle = tot3;
                        info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // The version is always saved as 0 for this type, so its record tracks
                        // only the name, total and download time, never a VersionNo.
                        info.Version = 0;
                        versionDao.SaveMaxVersion(type, info);
                    }
                    break;

                // Green-package entries are deduplicated only when the cast succeeded, and the
                // name lookup for OrgBuildGreenPackageDao relies on the usings instead of the full
                // namespace.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.CAN_BUILD_GREEN:

                    List<OrgBuildGreenPackageInfo> orgBuildGreenPackageInfo = list as List<OrgBuildGreenPackageInfo>;

                    if (orgBuildGreenPackageInfo != null)
                    {
                        orgBuildGreenPackageInfo = orgBuildGreenPackageInfo?.GroupBy(p => p.Id).Select(g => g.First()).OrderBy(s => s.Id).ToList();
                    }


                    // An empty deduplicated list returns 0 before Store is called.
                    if (orgBuildGreenPackageInfo?.Count == 0)
                    {
                        return 0;

                    }

                    OrgBuildGreenPackageDao dao3 = new OrgBuildGreenPackageDao();
                    count = dao3.Store(orgBuildGreenPackageInfo);
                    if ((orgBuildGreenPackageInfo?.Count == count))
                    {
                        info.BasicDataTypeName = name;
                        // Here the table total is read only after the counts match, unlike the
                        // earlier cases, which read it before the comparison.
                        info.Totle = dao3.FindAll().Count; ;
                        info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Assigned directly from VersionNo, as in the SORTDESK_CONFIG case. Max
                        // runs only when Store's count matched a list that holds at least one
                        // item.
                        info.Version = orgBuildGreenPackageInfo.Max(m => m.VersionNo);
                        versionDao.SaveMaxVersion(type, info);
                    }
                    break;

                // First-yard-taking entries follow the same steps as CAN_BUILD_GREEN, but
                // DeleteBasicData has no case for this type, so its table and version can only be
                // replaced by later stores.
                case NORRAREL.SubSystem.Mdm.Client.BasicDataType.FIRST_YARD_TAKING:

                    List<FirstYardTakingInfo> firstYardTakingInfoInfo = list as List<FirstYardTakingInfo>;

                    if (firstYardTakingInfoInfo != null)
                    {
                        firstYardTakingInfoInfo = firstYardTakingInfoInfo?.GroupBy(p => p.Id).Select(g => g.First()).OrderBy(s => s.Id).ToList();
                    }


                    // An empty deduplicated list ends the call with 0 and leaves the table and
                    // version as they were.
                    if (firstYardTakingInfoInfo?.Count == 0)
                    {
                        return 0;

                    }

                    FirstYardTakingDao dao4 = new FirstYardTakingDao();
                    count = dao4.Store(firstYardTakingInfoInfo);
                    if ((firstYardTakingInfoInfo?.Count == count))
                    {
                        info.BasicDataTypeName = name;
                        // The table total is counted only once the stored count matches, after
                        // which the version record is saved with the largest VersionNo.
                        info.Totle = dao4.FindAll().Count; ;
                        info.DownloadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        info.Version = firstYardTakingInfoInfo.Max(m => m.VersionNo);
                        versionDao.SaveMaxVersion(type, info);
                    }
                    break;

                // Types with no case here, for example STATION_PARAMETER's neighbours that have no
                // branch, store nothing and return 0 without touching any table or version record.
                default:
                    break;
            }



            // Returns Store's result for the case that ran, even when the counts differed and no
            // version was saved, so callers can compare it with the size of the list they passed.
            return count;
        }

    }
}
