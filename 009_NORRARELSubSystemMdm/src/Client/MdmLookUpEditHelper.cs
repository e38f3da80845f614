/*
 * Fills DevExpress LookUpEdit drop-downs, each from one source: an org-data service, static
 * line-frequency, dictionary and problem-category DAOs, a caller-given value or a fixed list built
 * in place. Every Init method follows the same steps. It blanks NullText, clears the columns,
 * builds a list and adds one display column. It then points ValueMember and DisplayMember at
 * property names on the list's items, binds the list and selects row 0. On any exception the box's
 * data source is set to null and the exception is passed to ExceptionHelper instead of being
 * rethrown, so callers never see a failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 下拉框绑定帮助类
    /// </summary>
    public class MdmLookUpEditHelper
    {
        /// <summary>
        /// The DAO instances are static and shared by every call and every form using this helper.
        /// The static constructor creates them once, before the first Init method runs.
        /// </summary>
        private static readonly IBigProblemDao bigProblemDao;
        private static readonly ISmallProblemDao smallProblemDao;
        private static readonly IDictDao dictDao;
        private static readonly IlineFrequencyDao lineFrequencyDao;
        /// <summary>
        /// If any DAO constructor throws here, the runtime raises TypeInitializationException and
        /// every later call into this class fails the same way.
        /// </summary>
        static MdmLookUpEditHelper()
        {
            bigProblemDao = new BigProblemDao();
            smallProblemDao = new SmallProblemDao();
            dictDao = new DictDao();
            lineFrequencyDao = new lineFrequencyDao();
        }

        #region 班期频次管理
        /// <summary>
        /// 功能：增加组织机构类型选择框
        /// </summary>
        /// <param name="lookUpEdit">绑定的LookUpEdit</param>
        public static void InitStationType(LookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                // A null or empty result leaves the box with no rows, because ConvertDicToDynamic
                // returns null for it.
                IDictionary<string, string> stationTypeInfos = OrgDataService.GetStationType();
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "组织机构类型"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = ConvertDicToDynamic(stationTypeInfos);
                // Index 0 is the first dictionary entry in enumeration order, so the default
                // selection depends on the order the dictionary yields.
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                // Nulling the data source leaves an empty box showing the blank NullText rather
                // than rows from an earlier bind. The handler then reports the error and the
                // method returns normally.
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 功能：将字典转换为Code/Name对象列表
        /// </summary>
        /// <param name="dictionary">字典</param>
        /// <returns>对象列表，字典为空时返回null</returns>
        public static object ConvertDicToDynamic(IDictionary<string, string> dictionary)
        {
            // The anonymous items expose properties named Code and Name, matching the ValueMember
            // and DisplayMember strings callers set; for example {"A":"x"} becomes one item with
            // Code "A" and Name "x".
            if (dictionary != null && dictionary.Keys.Count > 0)
            {
                return dictionary.Select(p => new { Code = p.Key, Name = p.Value }).ToList();
            }
            return null;
        }

        /// <summary>
        /// 功能：增加线路频次选择框
        /// </summary>
        /// <param name="lookUpEdit">绑定的LookUpEdit</param>
        public static void InitLineFrequency(LookUpEdit lookUpEdit, string lineNo,bool isAddAll=true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                //增加全部
                IList<LineFrequencyInfo> lineFrequencyInfos = lineFrequencyDao.FindlineFrequency()?.Where(p => p.lineNo == lineNo).ToList() ?? new List<LineFrequencyInfo>();
                if (isAddAll)
                {
                    // The "-1" placeholder sits at index 0, so ItemIndex 0 selects it, and callers
                    // must read EditValue "-1" as no frequency chosen.
                    lineFrequencyInfos.Insert(0, new LineFrequencyInfo() { LineFrequencyNo = "-1", LineFrequencyName = "请选择" });
                }
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("LineFrequencyName", "线路频次"));
                lookUpEdit.Properties.ValueMember = "LineFrequencyNo";
                lookUpEdit.Properties.DisplayMember = "LineFrequencyName";
                lookUpEdit.Properties.DataSource = lineFrequencyInfos;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// 功能：增加线路频次选择框
        /// </summary>
        /// <param name="lookUpEdit">绑定的LookUpEdit</param>
        public static void InitLineFrequencyByCode(LookUpEdit lookUpEdit, string FreNo)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                // This filters by frequency number rather than line, so it normally yields zero or
                // one row. When nothing matches, the bound list is empty and ItemIndex 0 selects
                // nothing.
                IList<LineFrequencyInfo> lineFrequencyInfos = lineFrequencyDao.FindlineFrequency()?.Where(p => p.LineFrequencyNo == FreNo).ToList() ?? new List<LineFrequencyInfo>();

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("LineFrequencyName", "线路频次"));
                
                lookUpEdit.Properties.ValueMember = "LineFrequencyNo";
                lookUpEdit.Properties.DisplayMember = "LineFrequencyName";
                lookUpEdit.Properties.DataSource = lineFrequencyInfos;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// 功能：增加线路频次选择框
        /// </summary>
        /// <param name="lookUpEdit">绑定的LookUpEdit</param>
        public static void InitYMLineFrequency(LookUpEdit lookUpEdit, string FreNo,string FreName)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                // There is no DAO lookup here: the box holds exactly the one entry built from the
                // two arguments, whatever their values.
                IList<LineFrequencyInfo> lineFrequencyInfos = new List<LineFrequencyInfo>();
                lineFrequencyInfos.Add(new LineFrequencyInfo() { 
                    LineFrequencyNo = FreNo,
                    LineFrequencyName = FreName
                });

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("LineFrequencyName", "线路频次"));

                lookUpEdit.Properties.ValueMember = "LineFrequencyNo";
                lookUpEdit.Properties.DisplayMember = "LineFrequencyName";
                lookUpEdit.Properties.DataSource = lineFrequencyInfos;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        #endregion

        #region 超期件管理
        /// <summary>
        /// 功能:收发类型选择
        /// </summary>
        /// <param name="lookUpEdit">LookUpEdit</param>
        public static void InitIOType(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                // Codes are sorted as integers, so "1","10","2" become 1, 2, 10 rather than string
                // order. A non-numeric code makes int.Parse throw FormatException, which the catch
                // turns into an empty box.
                IList<DictEntityInfo> dictList = dictDao.FindAllDict()?.Where(p => p.Type == "EXP_IO_TYPE").OrderBy(p=>int.Parse(p.Code)).ToList() ?? new List<DictEntityInfo>();
                if (isAddAll)
                {
                    // The "全部" row with code "-1" goes first so it is the default selection;
                    // callers filter on "-1" as all types.
                    dictList.Insert(0, new DictEntityInfo() { Code = "-1", Name = "全部" });
                }

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "收发类型"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = dictList;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 功能:快件类别选择
        /// </summary>
        /// <param name="lookUpEdit">LookUpEdit</param>
        public static void InitExpType(LookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                // Each item's Code equals its Name, so EditValue is the same text the user sees.
                IList<Object> data = new List<Object>();

                data.Add(new { Code = "包+件", Name = "包+件" });
                data.Add(new { Code = "包", Name = "包" });
                data.Add(new { Code = "件", Name = "件" });

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "请选择"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = data;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 初始化查询类型
        /// </summary>
        /// <param name="lookUpEdit"></param>
        public static void InitSearchType(LookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                IList<Object> data = new List<Object>();

                data.Add(new { Code = "运单号码", Name = "运单号码" });
                data.Add(new { Code = "第四段码", Name = "第四段码" });
                data.Add(new { Code = "地址信息", Name = "地址信息" });

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "请选择"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = data;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 初始化上传
        /// </summary>
        /// <param name="lookUpEdit"></param>
        public static void InitSendingType(LookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                IList<Object> data = new List<Object>();

                // Here the all-states row uses code "5" rather than "-1", and the rows are not in
                // code order. Row 0, "5", is the default.
                data.Add(new { Code = "5", Name = "全部" });
                data.Add(new { Code = "1", Name = "未上传" });
                data.Add(new { Code = "2", Name = "上传成功" });
                data.Add(new { Code = "4", Name = "上传失败" });

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "请选择"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = data;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 铅封状态选择
        /// </summary>
        /// <param name="lookUpEdit">LookUpEdit</param>
        public static void InitSealStatus(LookUpEdit lookUpEdit)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();

                // Rows follow DisplayOrder with no all row added, so the first seal state by
                // DisplayOrder becomes the default selection.
                IList<DictEntityInfo> dictList = dictDao.FindAllDict()?.Where(p => p.Type == "SEAL_STATUS").OrderBy(p => p.DisplayOrder).ToList() ?? new List<DictEntityInfo>();

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Name", "铅封状态"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = dictList;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 功能：问题大类选择
        /// </summary>
        /// <param name="lookUpEdit">绑定的LookUpEdit</param>
        public static void InitBigProblem(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                // Unlike the filtered methods, the list returned by the DAO is used directly, so
                // the "-1" entry below is inserted into that same list object.
                IList<BigProblemInfo> bigProblemInfos = bigProblemDao.FindBigProblem() ?? new List<BigProblemInfo>();
                if (isAddAll)
                {
                    bigProblemInfos.Insert(0, new BigProblemInfo() { BigCode = "-1", BigName = "全部" });
                }
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("BigName", "问题大类"));
                lookUpEdit.Properties.ValueMember = "BigCode";
                lookUpEdit.Properties.DisplayMember = "BigName";
                lookUpEdit.Properties.DataSource = bigProblemInfos;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// 功能：问题小类选择
        /// </summary>
        /// <param name="lookUpEdit">绑定的LookUpEdit</param>
        public static void InitSmallProblem(LookUpEdit lookUpEdit, string bigCode, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                IList<SmallProblemInfo> smallProblemInfos = smallProblemDao.FindSmallProblem();
                // Only small categories whose BigCode equals the given bigCode are kept. Callers
                // refresh this box whenever the big-category choice changes, and passing "-1"
                // matches only rows whose BigCode is "-1".
                smallProblemInfos = smallProblemInfos != null ? smallProblemInfos.Where(p => p.BigCode == bigCode).ToList() : null;
                // A null DAO result becomes an empty list here, so the Insert below always has a
                // list to work on.
                smallProblemInfos = smallProblemInfos ?? new List<SmallProblemInfo>();
                if (isAddAll)
                {
                    // The placeholder's label goes in SmallTemplet because that property, not a
                    // name field, is the display column.
                    smallProblemInfos.Insert(0, new SmallProblemInfo() { SmallCode = "-1", SmallTemplet = "全部" });
                }

                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("SmallTemplet", "问题小类"));
                lookUpEdit.Properties.ValueMember = "SmallCode";
                lookUpEdit.Properties.DisplayMember = "SmallTemplet";
                lookUpEdit.Properties.DataSource = smallProblemInfos;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex);
            }
        }
        #endregion

    }
}
