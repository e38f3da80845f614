/*
 * Shows one category of master data as a single column of text summaries, one per record, and
 * narrows them by a search text. The constructor stores the category name. The Load handler sets
 * up the grid and runs the first query. Show parses the name into a BasicDataType, loads every
 * record of that category from its Dao, formats each record into a Content row, and keeps the rows
 * that contain the trimmed search text. Both the search button and every text change in the search
 * box run Show again, so the list always reloads from the Dao before it is filtered.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Utility;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public partial class FrmBaseData : FrmBase
    {
        /// <summary>
        /// Category name passed to the constructor and fixed for the life of the form; it is parsed
        /// again on every query, so an invalid name fails on each call rather than once.
        /// </summary>
        private string strType = null;
        /// <summary>
        /// Rows bound to the grid, replaced as a whole by each successful query; it stays null
        /// until a case in Show assigns it.
        /// </summary>
        private IList<Content> contentList = null;

        /// <summary>
        /// One grid row; the property name content must stay equal to the colContent FieldName
        /// "content" set in the designer, or the column shows blank cells.
        /// </summary>
        public class Content
        {
            public string content { get; set; }
        }

        /// <summary>
        /// With a null type the Load handler skips the query, so the form opens with an empty grid
        /// and the designer caption.
        /// </summary>
        public FrmBaseData()
            : this(null)
        {
        }

        /// <summary>
        /// type must name a BasicDataType member; case and surrounding spaces do not matter,
        /// because Show upper-cases and trims it before parsing.
        /// </summary>
        public FrmBaseData(String type)
        {
            InitializeComponent();
            this.strType = type;
        }

        /// <summary>
        /// Hides the inherited DesignMode and always returns false, so the check in UcList_Load
        /// always passes wherever this class reads DesignMode.
        /// </summary>
        protected new bool DesignMode
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Runs once when the form loads: it makes the grid read-only and starts the first query
        /// only when a category was given.
        /// </summary>
        private void UcList_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // GridViewHelper.Readonly and Editable = false together keep the summaries from
                // being edited, since they are built text and not stored fields.
                GridViewHelper.Readonly(gridView1);
                gridView1.OptionsView.EnableAppearanceEvenRow = false;
                gridView1.OptionsView.EnableAppearanceOddRow = false;
                this.gridView1.OptionsBehavior.Editable = false;
                // Widens the row indicator so the numbers drawn by
                // gridView1_CustomDrawRowIndicator fit.
                gridView1.IndicatorWidth = 50;
                // Skipped for a null or empty type, which also keeps Enum.Parse in Show from
                // running on such a value.
                if (!string.IsNullOrEmpty(strType))
                {
                    Show();

                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void Show()
        {
            // Inside this class the name Show means this private query method and hides
            // Control.Show. Callers outside the class cannot reach a private member, so their Show
            // calls still go to the inherited method.
            try
            {
                //枚举类型转换
                BasicDataType basicDataType;
                // Enum.Parse is case-sensitive by default, so the name is upper-cased first, e.g.
                // " scan_rule " becomes "SCAN_RULE". A name with no matching member throws, and
                // the catch below handles it before the grid is touched.
                basicDataType = (BasicDataType)Enum.Parse(typeof(BasicDataType), strType.ToUpper().Trim());
                // The text that EnumDescription gives for the parsed value becomes the group
                // caption, replacing the designer default.
                string text = EnumDescription.GetFieldText(basicDataType);
                this.groupControl1.Text = text.Trim();
                // Trimmed once here and captured by every Where below; an empty string keeps all
                // rows.
                string ifSearch=txtSelectKey.Text.Trim();//判断查询条件是否为空
                // Each case loads the full category, formats each record and filters in memory. A
                // parsed value with no case leaves contentList as it was, null on the first call,
                // and that value is still bound below.
                switch (basicDataType)
                {
                    case BasicDataType.SCAN_RULE: //表单扫描规则
                        // Pattern shared by all cases: the Dao returns every record, Select builds
                        // its summary, and Where keeps it when the search is empty or
                        // String.Contains finds it, which is an ordinal, case-sensitive match on
                        // the whole summary, separators included. For example, Code "A01" and
                        // ScanLength 12 give "A01 :  12-…"; a search of "1 :  1" matches this row
                        // across two fields.
                        ScanRuleDao scanRuleDao = new ScanRuleDao();
                        //摘要列翻译
                        contentList = scanRuleDao.FindScanRole().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}-{3}", e.Code, e.ScanLength, e.Prefix, e.Postfix)
                        }).Where(p => {return ifSearch=="" || p.content.Contains(ifSearch);}).ToList();
                        // Without a break C# would not compile the fall-through, and each case
                        // must end here so contentList is set only once per query.
                        break;
                    case BasicDataType.EMP: //外协员工
                        EmployeeDao employeeDao = new EmployeeDao();
                        // A null list from a Dao makes Select throw ArgumentNullException, which
                        // ends in the catch with the grid unchanged; the same holds for every
                        // case.
                        contentList = employeeDao.FindAllUser().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.Code, e.Name)
                        }).Where(p=> { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.LINE: //干线调度--线路
                        LineDao lineDao = new LineDao();
                        contentList = lineDao.FindLine().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.lineNo , e.lineName)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.LINE_SECTION: //线路区段
                        LineSectionDao lineSectionDao = new LineSectionDao();
                        contentList = lineSectionDao.FindLineSection().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.lineNo , e.lineSectionName)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.LINE_FREQUENCY: //班次
                        lineFrequencyDao lineFrequencyDao = new lineFrequencyDao();
                        contentList = lineFrequencyDao.FindlineFrequency().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}({2})", e.lineFrequencyNo, e.LineFrequencyName, e.startTime)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.CUS://客户信息
                        CustomerDao customerDao = new CustomerDao();
                        contentList = customerDao.FindAllCustomer().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.Code, e.Name)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.BIG_PROBLEM://申诉大类中文
                        BigProblemDao bigProblemDao = new BigProblemDao();
                        contentList = bigProblemDao.FindBigProblem().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}:{2}", e.Id, e.BigCode, e.BigName)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.SMALL_PROBLEM://申诉小类中文
                        SmallProblemDao smallProblemDao = new SmallProblemDao();
                        contentList = smallProblemDao.FindSmallProblem().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}:{2}", e.Id, e.SmallCode, e.SmallTemplet)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.STATION://站点信息
                        StationDao stationDao = new StationDao();
                        contentList = stationDao.FindAllStation().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.Code, e.Name)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.STATION_ORG_ADD://城市代收与到付代收
                        StationOrgAddDao stationOrgAddDao = new StationOrgAddDao();
                        // This summary has no " :  " separator: the OrgId is followed directly by
                        // the two flags with their labels, so a search for the label text matches
                        // every row of this category.
                        contentList = stationOrgAddDao.FindAllStationOrgAdd().Select(e => new Content()
                        {
                            content = string.Format("{0}-代收{1}-到付{2}", e.OrgId, e.CanAgencyFund, e.CanPostPay)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();

                        break;
                    case BasicDataType.DICT://字典信息
                        DictDao dictDao = new DictDao();
                        contentList = dictDao.FindAllDict().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}:{2}", e.Type, e.Code, e.Name)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();

                        break;
                    case BasicDataType.CHARGE_EFFECTIVE://计费时效
                        ChargeEffectiveDao effectiveDao = new ChargeEffectiveDao();
                        contentList = effectiveDao.FindAllChargeEffective().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.EffectiveCode, e.EffectiveName)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();

                        break;
                    case BasicDataType.WEIGHT://送货权重
                        WeightDao weightDao = new WeightDao();
                        contentList = weightDao.FindAllWeight().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}", e.OrgCode, e.DeliveryWeightMin, e.DeliveryWeightMax)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.ORG_BUSINESS_RULE://机构业务规则
                        OrgBusinessRuleDao orgBusinessRuleDao = new OrgBusinessRuleDao();
                        contentList = orgBusinessRuleDao.FindAllOrgBusinessRule().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.Name, e.Value)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.ORG_RELATION://互联网网点关联业务部门绑定
                        WebSiteRelationBindingDao webSiteRelationBindingDao = new WebSiteRelationBindingDao();
                        contentList = webSiteRelationBindingDao.FindAllWebSiteRelationBinding().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.Code, e.ReWholeOrgCode)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.SPECIAL_BILL: //海关、网点运单号
                        SpecialBillDao specialBillDao = new SpecialBillDao();
                        // Prefix and WaybillLength are joined by " - ", so a search for a prefix
                        // also matches any row whose length contains the same digits.
                        contentList = specialBillDao.FindAllSpecialBill().Select(e => new Content()
                        {
                            content = string.Format("{0} - {1}", e.Prefix, e.WaybillLength)
                        }).Where(p=>{ return ifSearch == ""|| p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.BIG_MATERIAL:
                        BigMaterialDao bigMaterialDao = new BigMaterialDao();
                        // Built with + instead of string.Format, and any null part becomes an
                        // empty piece between the " - " separators.
                        contentList = bigMaterialDao.FindAllBigMaterial().Select(e => new Content()
                        {
                            content = e.StartNo + " - " + e.EndNo + " - " + e.WaybillLength
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.BUILD_BAG_RULE:
                        BagRuleDao bagRuleDao = new BagRuleDao();
                        // Null codes give summaries that start with " - ", which a search for the
                        // later fields still matches.
                        contentList = bagRuleDao.FindAllBagRule().Select(e => new Content()
                        {
                            content = e.DestOrgCode + " - " + e.PackageOrgCode + " - " + e.BuildPageName
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.VOICE_SORT: //语音分拣
                        RecordPortDao recordPortDao = new RecordPortDao();
                        contentList = recordPortDao.FindAllRecordPort().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}", e.DesOrgCode,e.LayNumber)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.THIRD_SCAN_RULE: //表单扫描规则
                        ThirdScanRuleDao thirdScanRuleDao = new ThirdScanRuleDao();
                        //摘要列翻译
                        contentList = thirdScanRuleDao.FindThirdScanRole().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}-{3}", e.ThirdRuleName, e.ScanLength, e.Prefix, e.Postfix)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.ENCRYPT_RULE: //地址加密规则
                        EncryptRuleDao encryptRuleDao = new EncryptRuleDao();
                        //摘要列翻译
                        contentList = encryptRuleDao.FindEncryptRule().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}", e.EncryptName, e.Length, e.EncryptKey)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.CAMERA_INFO:
                        CameraDao cameraDao = new CameraDao();
                        //摘要列翻译
                        contentList = cameraDao.FindCameraInfo().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}", e.DeviceName, e.DeviceType, e.DeviceNo)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.OSD_CAMERA_INFO:
                        MonitorCameraDao monitorCameraDao = new MonitorCameraDao();
                        //摘要列翻译
                        contentList = monitorCameraDao.FindMonitorCamera().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}", e.CameraOrgName,e.CameraCode,e.Ip)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.ORG_WEIGHT://机构配载经验数据
                        OrgWeightDao orgWeightDao = new OrgWeightDao();
                        contentList = orgWeightDao.FindAllOrgWeight().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}", e.OrgCode, e.InputMaxWeight, e.PackageWeight)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                    case BasicDataType.SORTDESK_CONFIG://分拣台配置数据
                        SortDeskConfigDao sortDeskConfigDao = new SortDeskConfigDao();
                        //摘要列翻译
                        contentList = sortDeskConfigDao.FindAll().Select(e => new Content()
                        {
                            content = string.Format("{0} :  {1}-{2}-{3}", e.OrgCode, e.ConfigType, e.OperCode, e.ConfigParameter)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
					// Fields are joined by bare colons, so "::" in a summary marks an empty field
					// and can itself be searched.
					case BasicDataType.FIRST_YARD_TAKING :
                        FirstYardTakingDao firstYardTakingDao = new FirstYardTakingDao();
                        //摘要列翻译
                        contentList = firstYardTakingDao.FindAll().Select(e => new Content()
                        {
                            content = string.Format("{0}:{1}:{2}:{3}", e.FirstCode, e.Floors, e.CreateOrgCode, e.UnpackOrgCode)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
					case BasicDataType.CAN_BUILD_GREEN :
                        OrgBuildGreenPackageDao orgBuildGreenPackageDao = new OrgBuildGreenPackageDao();
                        //摘要列翻译
                        contentList = orgBuildGreenPackageDao.FindAll().Select(e => new Content()
                        {
                            content = string.Format("{0}:{1}:{2}", e.DesOrgCode, e.DesOrgName, e.IsDel)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
					case BasicDataType.STATION_PARAMETER :
                        StationParameterDao  stationParameterDao = new StationParameterDao();
                        //摘要列翻译
                        contentList = stationParameterDao.FindAllStationParameter().Select(e => new Content()
                        {
                            content = string.Format("{0}:{1}:{2}:{3}", e.DeviceNo, e.SupplierStationCode, e.SupplierType, e.SupplierStatus)
                        }).Where(p => { return ifSearch == "" || p.content.Contains(ifSearch); }).ToList();
                        break;
                }
                // Reached only when no step above threw; a null contentList leaves the grid with
                // no rows.
                gridControl1.DataSource = contentList;
                // Makes the grid read the newly assigned list again, so the rows and the indicator
                // numbers match the new filter.
                gridControl1.RefreshDataSource();
            }
            catch (Exception ex)
            {
                // Any failure in parsing, loading or formatting ends here; the binding above is
                // skipped, so the grid keeps the rows of the previous successful query.
                CommonUI.HandleUIException(ex);
            }

        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The trimmed copy stays in this method; Show reads and trims txtSelectKey itself, so
            // the filter comes only from the text box.
            string strSearch = this.txtSelectKey.Text;
            if (!string.IsNullOrEmpty(strSearch))
            {
                strSearch = strSearch.Trim();
            }
            // Reloads the whole category from its Dao before filtering, so the list reflects the
            // current master data on every search.
            Show();
        }

        /// <summary>
        /// Makes filtering live: each edit of the search box, including deleting text back to
        /// empty, runs the full query again.
        /// </summary>
        private void txtSelectKey_TextChanged(object sender, EventArgs e)
        {
            // Passes a null sender, which btnSelect_Click never reads, so a text change behaves
            // the same as a button press.
            btnSelect_Click(null, new EventArgs());
        }

        /// <summary>
        /// Draws a row number in the indicator of each visible row; the width of 50 set at load
        /// leaves room for several digits.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(this.gridView1, e);
        }
    }
}
