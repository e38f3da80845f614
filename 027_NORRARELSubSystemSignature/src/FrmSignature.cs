/*
 * Runs the sign-off entry screen: a scanned or typed waybill number is classified, stripped of a
 * leading R02T or R02Z prefix and of anything from a '*' onward, checked locally and then by a
 * server call chosen by the active tab, and turned into a SignatureInfo that goes to the top of
 * the grid list and is handed to SignatureBiz.AsyncStore. A background UploadSignatureLoading
 * worker, started on Load and stopped on Closed, reports upload results through DoRefresh, which
 * copies them onto the listed entries by Id. Tab index 0 means normal sign-off and index 1 means
 * failed delivery, and the checks, the record fields and the server endpoint all branch on it. The
 * two waybill boxes mirror each other, so a scan written into the normal box also fills the
 * abnormal one. All messages go to one red label, and each outcome plays a Sounder cue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Signature
{
    /// <summary>
    /// 签收录入
    /// </summary>
    [NORRAREL.Framework.Client.CoreManager.View("/Signature/FrmSignature", Title = "签收录入")]
    public class FrmSignature : FrmBase
    {
        /// <summary>
        /// 已扫描数
        /// </summary>
        private int scannedNum;

        /// <summary>
        /// 运单检测
        /// </summary>
        private static WaybillCheck waybillCheck;

        /// <summary>
        /// 数据校验
        /// </summary>
        private DataValidation dataValidation;

        /// <summary>
        /// Makes the server checks for both tabs and queues finished records for upload through
        /// AsyncStore.
        /// </summary>
        private SignatureBiz signatureBiz;

        /// <summary>
        /// 存储已扫描列表
        /// </summary>
        public static IList<SignatureInfo> ScanedList { get; private set; }

        private BarCodeType _type = BarCodeType.Other;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSignature()
        {
            // ScanedList and waybillCheck are static, so constructing another form replaces the
            // list and checker that every instance of this form sees.
            InitializeComponent();
            ScanedList = new List<SignatureInfo>();
            waybillCheck = new WaybillCheck();
            this.signatureBiz = new SignatureBiz();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void Init()
        {
            //读取异常大类
            this.SetProblem();
            //默认选中显示页签
            this.tabPContainer.SelectedPageIndex = 0;
            //设置焦点
            this.txtScanningArea.Focus();
            //禁用Grid
            GridViewHelper.Readonly(grvSignData);
            //枚举
            EnumBindHelper.InitRepositoryItemLookUpEdit(this.repositoryItemLookUpEdit1, typeof(UploadStatus));
            //数据项
            this.bindingSource1.DataSource = ScanedList;
        }

        /// <summary>
        ///  初始化上传线程（AsyncStore）
        /// </summary>
        private void InitUploader()
        {
            // The callback is attached before the worker is started, and Stop is called in
            // FrmSignature_Closed; the same generic type key ties the three calls to one worker.
            NORRAREL.Framework.Client.CoreManager.ThreadHelper.CreateInstance().Init<UploadSignatureLoading>(1);
            NORRAREL.Framework.Client.CoreManager.ThreadHelper.CreateInstance().Event<UploadSignatureLoading>(DoRefresh);
            NORRAREL.Framework.Client.CoreManager.ThreadHelper.CreateInstance().Start<UploadSignatureLoading>();
        }

        /// <summary>
        /// 读取异常大类
        /// </summary>
        private void SetProblem()
        {
            // The big-category list comes from CommonDataService and is shown ordered by BigCode;
            // its code is the lookup value and its name is the text shown.
            var bigprolbem = CommonDataService.FindBigProblem();
            this.lueBigException.Properties.NullText = string.Empty;
            this.lueSmallException.Properties.NullText = string.Empty;
            this.lueBigException.Properties.Columns.Clear();
            this.lueBigException.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("BigName", "异常大类"));
            this.lueBigException.Properties.ValueMember = "BigCode";
            this.lueBigException.Properties.DisplayMember = "BigName";
            // If FindBigProblem returns null, the null-conditional leaves the DataSource null and
            // the lookup stays empty.
            this.lueBigException.Properties.DataSource = bigprolbem?.OrderBy(p => p.BigCode);//加载异常大类
            // Selecting the first row changes EditValue, which raises
            // lueBigException_EditValueChanged and so loads the matching small categories right
            // away.
            this.lueBigException.ItemIndex = 0; //默认选择第一条数据
        }

        /// <summary>
        /// 上传状态信息回调
        /// </summary>
        /// <param name="item"></param>
        public void DoRefresh(object item)
        {
            // The list is changed and the grid is refreshed inside this action so that both run on
            // the UI thread through FrmMain.Invoke and not on the upload thread.
            Action action = () =>
            {
                // Anything that is not a SignatureInfo list is ignored, but the grid is still
                // refreshed.
                IList<SignatureInfo> upLoadInfoBases = item as IList<SignatureInfo>;
                if (upLoadInfoBases != null)
                {
                    foreach (SignatureInfo info in upLoadInfoBases)
                    {
                        foreach (SignatureInfo listinfo in ScanedList)
                        {
                            // Records are matched by the Guid Id that GetInfo gives each entry;
                            // only status, result text and time are copied, so the rest of the row
                            // keeps what was entered.
                            if (info.Id == listinfo.Id)
                            {
                                listinfo.UploadStatus = info.UploadStatus;
                                listinfo.UploadResult = info.UploadResult;
                                listinfo.UploadTime = info.UploadTime;
                            }
                        }
                    }
                }
                this.grcScanData.RefreshDataSource();
            };
            // Invoke runs the action synchronously, so the upload thread waits until the grid is
            // updated; when FrmMain is null the update is skipped.
            this.FrmMain?.Invoke(action);
        }

        /// <summary>
        /// 条形码换算
        /// </summary>
        /// <param name="edit"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool DataValidation_CheckEvent(DevExpress.XtraEditors.TextEdit edit, BarCodeType type)
        {
            switch (type)
            {
                case BarCodeType.WaybillNo:
                case BarCodeType.WaybillNoDz:
                case BarCodeType.WaybillNoCc:
                case BarCodeType.Bag:
                case BarCodeType.YTDbill:
                    if (type == BarCodeType.WaybillNo)
                    {
                        _type = type;
                    }
                    return true;
                case BarCodeType.Other:
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    this.lblShowErrorMsg.Text = "未知条形码";
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 声音提示
        /// </summary>
        private void Voice()
        {
            //播放音乐
            if (this.txtScanningArea.Text.Trim().ToUpper().StartsWith("R02T"))
            {
                NORRAREL.SubSystem.Common.Sounder.TuiHui();
            }
            else if (this.txtScanningArea.Text.Trim().ToUpper().StartsWith("D") || this.txtScanningArea.Text.Trim().ToUpper().StartsWith("YTD"))
            {
                NORRAREL.SubSystem.Common.Sounder.DStart();
            }
            else if (this.txtScanningArea.Text.Trim().ToUpper().StartsWith("R02Z"))
            {
                NORRAREL.SubSystem.Common.Sounder.GengZhi();
            }
            else
            {
                NORRAREL.SubSystem.Common.Sounder.Success();
            }
        }

        /// <summary>
        /// 签收条码校验
        /// </summary>
        /// <param name="billcode"></param>
        /// <returns></returns>
        public bool SignCheck(string billcode, bool flag)
        {
            string error = string.Empty;
            // Removes one four-character prefix, for example R02T12345 becomes 12345; SaveData
            // passes text that is already upper-cased, so the checks see the same form.
            billcode = billcode.ToUpper().StartsWith("R02T") || billcode.ToUpper().StartsWith("R02Z") ? billcode.Substring(4) : billcode;
            //IsNorrarelWaybillNo方法中的stationId参数这个转单开关，开启IsNorrarelWaybillNo方法中的isRedirect（是否转单）为true, 关闭则传false
            //本站件可签,他站件可转单签,可签开关关闭则要抛出运单与当前登录站点不符
            if (!waybillCheck.IsNorrarelWaybillNo(billcode, true, false, AuthManager.AuthUserInfo.StationId, ref error))
            {
                NORRAREL.SubSystem.Common.Sounder.Warning();
                this.lblShowErrorMsg.Text = error;
                this.txtScanningArea.SelectAll();
                return false;
            }
            //调接口验证数据信息
            IDictionary<string, object> model = new Dictionary<string, object>();
            // The server check is keyed by the cleaned waybill number and the logged-in station.
            model.Add("waybillNo", billcode);
            model.Add("orgCode", AuthManager.AuthUserInfo.StationId);

            // The active tab picks both the check endpoint and the opCode sent with it; a tab
            // index other than 0 or 1 skips the server check and passes.
            if (this.tabPContainer.SelectedPageIndex == 0)
            {
                model.Add("opCode", ((int)NORRAREL.SecurityCenter.Core.Constant.Function.NormalQianshouuploadNew).ToString());
                BodyResponse<object> validrst = signatureBiz.NormalSignatureCheck(model, flag);
                return this.VaildedAction(validrst);
            }
            else if (this.tabPContainer.SelectedPageIndex == 1)
            {
                model.Add("opCode", ((int)NORRAREL.SecurityCenter.Core.Constant.Function.YichangQianshouuploadNew).ToString());
                BodyResponse<object> validRts = signatureBiz.AbnormalSignatureCheck(model, flag);
                return this.VaildedAction(validRts);
            }
            return true;
        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            //验证运单号码
            if (this.tabPContainer.SelectedPageIndex == 0)
            {
                // The normal tab needs both a waybill number and a receiver name, so a scan made
                // while the name box is empty stops here with a warning.
                if (string.IsNullOrEmpty(this.txtNormalNo.Text))
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    this.lblShowErrorMsg.Text = "请输入运单号码";
                    return false;
                }
                else if (string.IsNullOrEmpty(this.textReceiverSignoff.Text))
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    this.lblShowErrorMsg.Text = "请输入签收人姓名";
                    return false;
                }
            }
            // The abnormal tab needs a waybill number and a big category; the small category and
            // cause text are optional.
            if (this.tabPContainer.SelectedPageIndex == 1)
            {
                if (string.IsNullOrEmpty(this.txtAbnormalNo.Text))
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    this.lblShowErrorMsg.Text = "请输入运单号码";
                    return false;
                }
                else if (string.IsNullOrEmpty(this.lueBigException.Text))
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    this.lblShowErrorMsg.Text = "请选择异常大类";
                    return false;
                }
            }

            return true;
        }

        private bool VaildedAction(BodyResponse<object> validrst)
        {
            // A record that already exists on the server counts as a pass, just like plain
            // success; a null response fails.
            bool flag = validrst != null && (validrst.code == PdaHttpStatus.SERVER_SUCCESS || validrst.code == PdaHttpStatus.RECORD_EXISTED);
            if (!flag)
            {
                // The server message is shown when there is one, otherwise the fixed fallback
                // text.
                this.lblShowErrorMsg.Text = !string.IsNullOrEmpty(validrst?.message) ? validrst?.message : "调用签收校验接口失败";
                // For this status the staff member may go on only on the abnormal tab and only
                // after answering Yes; on the normal tab it always fails.
                if (validrst?.code == PdaHttpStatus.WANTED_STATUS)
                {
                    NORRAREL.SubSystem.Common.Sounder.TongJi();
                    if (this.tabPContainer.SelectedPageIndex == 1 && CommonUI.ShowQuestionMessageBox(validrst?.message + "是否继续上传?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.lblShowErrorMsg.Text = string.Empty;
                        return true;
                    }
                    return false;
                }
                else if (validrst?.code == "668")
                {
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    if (CommonUI.ShowQuestionMessageBox(validrst?.message) == System.Windows.Forms.DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                }

                // Every other failure warns and selects the scan text so that the next scan
                // replaces it.
                NORRAREL.SubSystem.Common.Sounder.Warning();
                this.txtScanningArea.SelectAll();
                return false;
            }
            return flag;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData(bool flag)
        {
            try
            {
                this.lblShowErrorMsg.Text = string.Empty;
                // Reads the box of the active tab; because the two boxes mirror each other they
                // usually hold the same text.
                string billNoProperty = this.txtNormalNo.Text.Trim().ToUpper();
                if (this.tabPContainer.SelectedPageIndex == 1)
                {
                    billNoProperty = this.txtAbnormalNo.Text.Trim().ToUpper();
                }

                //验证
                if (this.ValidateData() && this.SignCheck(TimeLineSpliter(billNoProperty), flag))
                {
                    // Reached only when ValidateData passed and then SignCheck accepted the
                    // number; ValidateData runs first, so no server call is made while a required
                    // field is empty.
                    SignatureInfo info = this.GetInfo();
                    if (signatureBiz.AsyncStore(info))
                    {
                        // Newest entries go to index 0 so they show at the top of the grid.
                        ScanedList.Insert(0, info);
                        this.grcScanData.RefreshDataSource();
                        // Only an entry that was queued is listed and counted.
                        this.scannedNum++;
                        this.lblScannedNo.Text = scannedNum.ToString();
                        this.ResetInfo();
                        //播放音乐
                        Voice();
                        this.lblShowErrorMsg.Text = string.Empty;
                    }
                    else
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        this.lblShowErrorMsg.Text = "签收数据保存失败";
                        this.txtScanningArea.SelectAll();
                    }
                }
                else
                {
                    // After a failed check the scan text is selected so the next scan overwrites
                    // it; the error label keeps the reason.
                    this.txtScanningArea.SelectAll();
                }
            }
            catch (Exception ex)
            {
                // Any exception during checking or saving plays the failure cue and is passed to
                // CommonUI.HandleUIException, so the form stays open.
                NORRAREL.SubSystem.Common.Sounder.Failed();
                //错误提示
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 获取签收信息
        /// </summary>
        /// <returns></returns>
        public SignatureInfo GetInfo()
        {
            SignatureInfo info = new SignatureInfo();
            // The fields set here are the same for both tabs; the tab branches below add the
            // result-specific ones.
            info.EmpCode = AuthManager.AuthUserInfo.UserCode.ToUpper();
            info.AuxOpCode = "NEW";//上传的类型
            if (this.tabPContainer.SelectedPageIndex == 0)
            {
                string billNoProperty = this.txtNormalNo.Text.Trim().ToUpper();
                // The same prefix removal and '*' split as in SignCheck, so the stored WaybillNo
                // equals the number that was checked, for example r02t12345*2 becomes 12345.
                billNoProperty = billNoProperty.StartsWith("R02T") || billNoProperty.StartsWith("R02Z") ? billNoProperty.Substring(4) : billNoProperty;

                info.ContactResult = "正常签收";
                info.SignoffTypeCode = SignatureType.Sucess.ToString();
                info.DeliveryFailReasonCode = "1";
                info.WaybillNo = TimeLineSpliter(billNoProperty);
                info.OpCode = "745";
                info.Contact = AuthManager.AuthUserInfo.UserName;
            }
            else if (this.tabPContainer.SelectedPageIndex == 1)
            {
                string billNoProperty = this.txtAbnormalNo.Text.Trim().ToUpper();
                billNoProperty = billNoProperty.StartsWith("R02T") || billNoProperty.StartsWith("R02Z") ? billNoProperty.Substring(4) : billNoProperty;
                info.ContactResult = "异常签收";
                info.SignoffTypeCode = SignatureType.Fail.ToString();
                info.WaybillNo = TimeLineSpliter(billNoProperty);
                // The small category wins when one is shown; LoadSmallException selects its first
                // row, so it is usually set. Otherwise the big category is used, which
                // ValidateData has already required.
                if (!string.IsNullOrEmpty(this.lueSmallException.Text))
                {
                    info.DeliveryFailReasonCode = this.lueSmallException.EditValue.ToString();
                    info.DeliveryFailReason = this.lueSmallException.Text;
                }
                else
                {
                    info.DeliveryFailReasonCode = this.lueBigException.EditValue.ToString();
                    info.DeliveryFailReason = this.lueBigException.Text;
                }
                info.OpCode = "746";
                info.Remark = this.textCause.Text.Trim();
            }
            info.EmpName = AuthManager.AuthUserInfo.UserName;
            // Times are stored as yyyy-MM-dd HH:mm:ss text taken from CoreTime.SystemTime, not
            // from the local clock.
            info.ContactTime = CoreTime.SystemTime.ToString("yyyy-MM-dd HH:mm:ss");
            info.DeliveryTime = CoreTime.SystemTime.ToString("yyyy-MM-dd HH:mm:ss");
            info.OrgCode = AuthManager.AuthUserInfo.StationId;//机构
            info.OpOrgType = AuthManager.AuthUserInfo.StationType;//机构类型
            info.CreateTime = CoreTime.SystemTime.ToString("yyyy-MM-dd HH:mm:ss");
            info.CreateOrgCode = AuthManager.AuthUserInfo.StationId;
            info.CreateUserCode = AuthManager.AuthUserInfo.UserCode;
            info.CreateUserName = AuthManager.AuthUserInfo.UserName;
            // A fresh Guid per entry is the key that DoRefresh uses to match upload results back
            // to this row.
            info.Id = Guid.NewGuid().ToString();
            info.ReceiverSignoff = this.textReceiverSignoff.Text;
            // Every new entry starts as Hold, which the status column shows in blue until the
            // uploader reports back.
            info.UploadStatus = (short)UploadStatus.Hold;
            info.DeleteTag = 0;
            info.normal = 1;
            info.ModifyTime = CoreTime.GetSystemTime;
            info.ModifyTimeStr = CoreTime.GetSystemTime;
            info.ModifyOrgCode = AuthManager.AuthUserInfo.StationId;
            info.ModifyUserCode = AuthManager.AuthUserInfo.LoginName;
            info.ModifyUserName = AuthManager.AuthUserInfo.UserName;
            // The IP and MAC strings are joined with no separator.
            info.ModifyTerminal = ComputerHelper.GetNetCardIP() + ComputerHelper.GetNetCardMac();
            info.DeviceType = "PC-N";
            info.PkgQty = 1;
            info.ExpType = "10";
            return info;
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveData(true);
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ResetInfo();
        }

        /// <summary>
        /// 重置信息
        /// </summary>
        private void ResetInfo()
        {
            // When the lock box is checked the receiver name is kept for the next entry; otherwise
            // it is cleared with the other fields.
            if (!this.cbLocking.Checked)
            {
                this.textReceiverSignoff.Text = string.Empty;
            }
            // Clearing txtNormalNo also clears txtAbnormalNo through the mirror handler, and the
            // scan box is emptied for the next scan.
            this.txtNormalNo.Text = this.txtAbnormalNo.Text = this.txtScanningArea.Text = string.Empty;
            this.lblDfMoney.Text = this.lblDsMoney.Text = "0";
            this.lblShowErrorMsg.Text = string.Empty;
        }

        /// <summary>
        /// 异常大类选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lueBigException_EditValueChanged(object sender, EventArgs e)
        {
            LoadSmallException();
        }

        private void LoadSmallException()
        {
            // Small categories are filtered to the selected BigCode and ordered by SmallCode, and
            // the first one is selected, so changing the big category always replaces the small
            // choice.
            string bigProblemCode = this.lueBigException.EditValue?.ToString();
            var SmallProblems = CommonDataService.FindSmallProblem().Where(p => p.BigCode == bigProblemCode);//加载小类
            this.lueSmallException.Properties.Columns.Clear();
            this.lueSmallException.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SmallTemplet", "异常小类"));
            this.lueSmallException.Properties.ValueMember = "SmallCode";
            this.lueSmallException.Properties.DisplayMember = "SmallTemplet";
            this.lueSmallException.Properties.DataSource = SmallProblems?.ToList().OrderBy(p => p.SmallCode);
            this.lueSmallException.ItemIndex = 0; //默认选择第一条数据
        }

        private void grvSignData_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Only the upload-status column is styled, and only when its cell holds a value.
            if (!string.IsNullOrEmpty(e.Column.Name) && e.Column.Name == "colUploadStatus" && this.grvSignData.GetRowCellValue(e.RowHandle, e.Column) != null && this.grvSignData.GetRowCellValue(e.RowHandle, e.Column) != DBNull.Value)
            {
                object cellvalue = this.grvSignData.GetRowCellValue(e.RowHandle, e.Column);//获取修改的单元格的值
                if (cellvalue != null)
                {
                    // The cell value is parsed as a short and compared with UploadStatus: Hold is
                    // blue, Success green, Fail red, and any other value keeps the default colour.
                    switch (Int16.Parse(cellvalue.ToString()))
                    {
                        case (short)UploadStatus.Hold:
                            e.Appearance.ForeColor = Color.Blue;
                            break;
                        case (short)UploadStatus.Success:
                            e.Appearance.ForeColor = Color.Green;
                            break;
                        case (short)UploadStatus.Fail:
                            e.Appearance.ForeColor = Color.Red;
                            break;
                    }
                }
            }
        }

        private void textReceiverSignoff_EditValueChanged(object sender, EventArgs e)
        {
            // The lock box can only be used while a name is present; clearing the name also
            // unchecks it, so ResetInfo then clears the name again.
            if (string.IsNullOrWhiteSpace(this.textReceiverSignoff.EditValue.ToString()))
            {
                this.cbLocking.Checked = false;
                this.cbLocking.Enabled = false;
            }
            else
            {
                if (!this.cbLocking.Enabled)
                {
                    this.cbLocking.Enabled = true;
                }
            }
        }

        private void txtNormalNo_TextChanged(object sender, EventArgs e)
        {
            // The other box's handler is detached while its text is copied; otherwise each handler
            // would fire the other and the two would call each other without end.
            this.txtAbnormalNo.TextChanged -= txtAbnormalNo_TextChanged;
            this.txtAbnormalNo.Text = this.txtNormalNo.Text;
            this.txtAbnormalNo.TextChanged += new System.EventHandler(this.txtAbnormalNo_TextChanged);
        }

        private void txtAbnormalNo_TextChanged(object sender, EventArgs e)
        {
            // Same mirroring in the other direction, with the same detach and reattach around the
            // copy.
            this.txtNormalNo.TextChanged -= txtNormalNo_TextChanged;
            this.txtNormalNo.Text = this.txtAbnormalNo.Text;
            this.txtNormalNo.TextChanged += new System.EventHandler(this.txtNormalNo_TextChanged);
        }

        private void grvSignData_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var changedRowHandle = e.ControllerRow;
            // The grid uses check-box multi-select, but only one row may stay selected: when
            // adding a row makes more than one selected, the selection is cleared and only the row
            // just changed is selected again.
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add
                && grvSignData.SelectedRowsCount > 1)
            {
                grvSignData.ClearSelection();
                grvSignData.SelectRow(changedRowHandle);
            }
        }

        private void FrmSignature_Load(object sender, EventArgs e)
        {
            try
            {
                // The uploader is started before the lists are loaded; an exception in any of
                // these steps is only logged, so the form still opens, possibly without the
                // uploader or the lookups.
                InitUploader();
                Init();
                InputSettings.BuildDefaultConfigAndSave();
            }
            catch (Exception ex)
            {
                Logger.Write("初始化窗体" + this.Name + "报错：" + ex);
            }
        }

        private void FrmSignature_Closed(object sender, EventArgs e)
        {
            //关闭窗口后，取消关联
            ScanedList = new List<SignatureInfo>();
            this.grvSignData.RowCellStyle -= grvSignData_RowCellStyle;
            //停止上传
            NORRAREL.Framework.Client.CoreManager.ThreadHelper.CreateInstance().Stop<UploadSignatureLoading>();
        }

        #region 运单拆分方法

        private string TimeLineSpliter(string code)
        {
            //运单拆分
            if (code.Contains("*"))
            {
                // Keeps the text before the first '*', for example 12345*2 becomes 12345 and A*1*2
                // becomes A; text without '*' is returned unchanged.
                return code.Substring(0, code.IndexOf('*'));
            }
            else
            {
                return code;
            }
        }

        #endregion

        #region 添加热键支持

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+Enter sends the trimmed scan text to BarCode without the clock check or the
            // empty check that the Enter key path makes.
            if (keyData == (Keys.Control | Keys.Return))
            {
                this.BarCode(this.txtScanningArea.Text.Trim());
            }
            else if (keyData == (Keys.Escape))
            {
                this.txtScanningArea.Focus();
            }
            else if (keyData == Keys.F5)
            {
                this.btnCancel_Click(this.btnCancel, EventArgs.Empty);
            }
            // The base call always runs, so these keys are still processed normally after their
            // extra action.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtScanningArea_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !e.Control)
            {
                //校验时间
                if (!Utils.TimeCheck(DateTime.Now, NORRAREL.Framework.Client.CoreManager.CoreTime.SystemTime))
                {
                    return;
                }
                // The scan is upper-cased and trimmed before it is classified; empty input does
                // nothing.
                string billNoOrBagNoOrCqNum = this.txtScanningArea.Text.ToUpper().Trim();
                if (!string.IsNullOrEmpty(billNoOrBagNoOrCqNum))
                {
                    BarCode(billNoOrBagNoOrCqNum);
                }
            }
        }

        /// <summary>
        /// 条码处理
        /// </summary>
        /// <param name="billNoOrBagNoOrCqNum"></param>
        private void BarCode(string billNoOrBagNoOrCqNum)
        {
            this.lblShowErrorMsg.Text = string.Empty;
            // Waybill-type codes go on to be saved; Other and every other type, including Bag, are
            // refused with a message and the scan text is selected.
            BarCodeType type = BarcodeHelper.GetBarCodeTypeSmall(billNoOrBagNoOrCqNum);
            switch (type)
            {
                case BarCodeType.WaybillNo:
                case BarCodeType.WaybillNoDz:
                case BarCodeType.WaybillNoCc:
                case BarCodeType.YTDbill:
                    string strNumber = billNoOrBagNoOrCqNum;
                    if (strNumber.StartsWith("R02T"))
                    {
                        NORRAREL.SubSystem.Common.Sounder.TuiHui();
                        // Removes the four-character prefix, for example R02T12345 becomes 12345,
                        // after playing its cue.
                        strNumber = billNoOrBagNoOrCqNum.Substring(4).Trim();
                    }
                    if (strNumber.StartsWith("R02Z"))
                    {
                        NORRAREL.SubSystem.Common.Sounder.GengZhi();
                        strNumber = billNoOrBagNoOrCqNum.Substring(4).Trim();
                    }
                    if (strNumber.StartsWith("D") || strNumber.StartsWith("YTD"))
                    {
                        NORRAREL.SubSystem.Common.Sounder.DStart();
                    }
                    string error = "";
                    // The local waybill check is made once here and again in SignCheck; if it
                    // gives no reason, a fixed message is shown together with the number.
                    if (!new WaybillCheck().IsNorrarelWaybillNo(strNumber, true, false, NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId, ref error))
                    {
                        NORRAREL.SubSystem.Common.Sounder.Warning();
                        if (string.IsNullOrEmpty(error))
                        {
                            error = "非示例快递有效面单，请换单!";
                        }
                        this.lblShowErrorMsg.Text = strNumber + "\n" + error;
                        this.txtScanningArea.SelectAll();
                        return;
                    }
                    // Writing the number into txtNormalNo fills txtAbnormalNo as well, so SaveData
                    // finds it on either tab.
                    this.txtNormalNo.Text = strNumber;
                    this.txtScanningArea.Text = null;
                    this.SaveData(true);
                    break;
                case BarCodeType.Other:
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    this.lblShowErrorMsg.Text = this.txtScanningArea.Text.ToUpper().Trim() + "\n未知条码！";
                    this.txtScanningArea.SelectAll();
                    break;
                default:
                    NORRAREL.SubSystem.Common.Sounder.Warning();
                    this.lblShowErrorMsg.Text = this.txtScanningArea.Text.ToUpper().Trim() + "\n页面无此对应条码!";
                    this.txtScanningArea.SelectAll();
                    break;
            }
        }
        #endregion

        private void FrmSignature_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the scan box again once the form is visible, so the first scan
            // lands there.
            this.txtScanningArea.Focus();
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraEditors.PanelControl plcTop;
        private DevExpress.XtraEditors.LabelControl lblScan;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtScanningArea;
        private DevExpress.XtraEditors.LabelControl lblVioceLayed;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        /// <summary>
        /// Page index 0 is the normal sign-off page and index 1 the abnormal page; SignCheck,
        /// ValidateData, SaveData, GetInfo and VaildedAction all branch on it.
        /// </summary>
        private DevExpress.XtraBars.Navigation.TabPane tabPContainer;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navNormal;
        /// <summary>
        /// Starts disabled and is only enabled while a receiver name is present.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cbLocking;
        private DevExpress.XtraEditors.TextEdit textReceiverSignoff;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblTransportOrderCode;
        private DevExpress.XtraEditors.LabelControl lblSign4;
        private DevExpress.XtraBars.Navigation.TabNavigationPage navAbnormal;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.MemoEdit textCause;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit lueSmallException;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lueBigException;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtAbnormalNo;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtNormalNo;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        /// <summary>
        /// Bound through bindingSource1 to ScanedList; because the list is changed in code,
        /// RefreshDataSource must be called after each change.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grcScanData;
        private DevExpress.XtraGrid.Views.Grid.GridView grvSignData;
        private DevExpress.XtraGrid.Columns.GridColumn colWaybillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colContactResult;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpCode;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn colReceiverSignoff;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryFailReason;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblScannedNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lblDfMoney;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lblDsMoney;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        /// <summary>
        /// The single message line that every check, the server response and the save path write to
        /// and clear.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblShowErrorMsg;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the layout, this wires the behaviour the code depends on: scan-box KeyDown, the
        /// mirrored TextChanged handlers of the two waybill boxes, the big-category
        /// EditValueChanged, grid row style and selection handlers, KeyPreview, and the form's
        /// Load, Shown and Closed events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider(this.components);
            this.txtScanningArea = new DevExpress.XtraEditors.TextEdit();
            this.cbLocking = new DevExpress.XtraEditors.CheckEdit();
            this.textReceiverSignoff = new DevExpress.XtraEditors.TextEdit();
            this.textCause = new DevExpress.XtraEditors.MemoEdit();
            this.lueSmallException = new DevExpress.XtraEditors.LookUpEdit();
            this.lueBigException = new DevExpress.XtraEditors.LookUpEdit();
            this.txtAbnormalNo = new DevExpress.XtraEditors.TextEdit();
            this.txtNormalNo = new DevExpress.XtraEditors.TextEdit();
            this.plcTop = new DevExpress.XtraEditors.PanelControl();
            this.lblVioceLayed = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.grcScanData = new DevExpress.XtraGrid.GridControl();
            this.grvSignData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReceiverSignoff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryFailReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.lblShowErrorMsg = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.tabPContainer = new DevExpress.XtraBars.Navigation.TabPane();
            this.navNormal = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportOrderCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSign4 = new DevExpress.XtraEditors.LabelControl();
            this.navAbnormal = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblScan = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lblDsMoney = new DevExpress.XtraEditors.LabelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblDfMoney = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblScannedNo = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanningArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textReceiverSignoff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSmallException.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBigException.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbnormalNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNormalNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).BeginInit();
            this.plcTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcScanData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSignData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).BeginInit();
            this.panelControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).BeginInit();
            this.panelControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.tabPContainer.SuspendLayout();
            this.navNormal.SuspendLayout();
            this.navAbnormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // txtScanningArea
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtScanningArea, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtScanningArea.Location = new System.Drawing.Point(96, 266);
            this.txtScanningArea.Name = "txtScanningArea";
            this.txtScanningArea.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScanningArea.Properties.Appearance.Options.UseFont = true;
            this.txtScanningArea.Properties.AutoHeight = false;
            this.txtScanningArea.Size = new System.Drawing.Size(430, 40);
            this.txtScanningArea.TabIndex = 51;
            this.txtScanningArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScanningArea_KeyDown);
            // 
            // cbLocking
            // 
            this.cbLocking.Enabled = false;
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.cbLocking, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.cbLocking.Location = new System.Drawing.Point(330, 58);
            this.cbLocking.Name = "cbLocking";
            this.cbLocking.Properties.Caption = "锁定";
            this.cbLocking.Size = new System.Drawing.Size(43, 19);
            this.cbLocking.TabIndex = 96;
            // 
            // textReceiverSignoff
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.textReceiverSignoff, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.textReceiverSignoff.Location = new System.Drawing.Point(85, 57);
            this.textReceiverSignoff.Name = "textReceiverSignoff";
            this.textReceiverSignoff.Size = new System.Drawing.Size(235, 20);
            this.textReceiverSignoff.TabIndex = 95;
            this.textReceiverSignoff.EditValueChanged += new System.EventHandler(this.textReceiverSignoff_EditValueChanged);
            // 
            // textCause
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.textCause, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.textCause.Location = new System.Drawing.Point(85, 132);
            this.textCause.Name = "textCause";
            this.textCause.Size = new System.Drawing.Size(550, 50);
            this.textCause.TabIndex = 128;
            // 
            // lueSmallException
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.lueSmallException, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.lueSmallException.Location = new System.Drawing.Point(85, 92);
            this.lueSmallException.Name = "lueSmallException";
            this.lueSmallException.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSmallException.Size = new System.Drawing.Size(550, 20);
            this.lueSmallException.TabIndex = 126;
            // 
            // lueBigException
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.lueBigException, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.lueBigException.Location = new System.Drawing.Point(85, 57);
            this.lueBigException.Name = "lueBigException";
            this.lueBigException.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBigException.Size = new System.Drawing.Size(550, 20);
            this.lueBigException.TabIndex = 124;
            this.lueBigException.EditValueChanged += new System.EventHandler(this.lueBigException_EditValueChanged);
            // 
            // txtAbnormalNo
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtAbnormalNo, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtAbnormalNo.Location = new System.Drawing.Point(85, 12);
            this.txtAbnormalNo.Name = "txtAbnormalNo";
            this.txtAbnormalNo.Size = new System.Drawing.Size(235, 20);
            this.txtAbnormalNo.TabIndex = 120;
            this.txtAbnormalNo.TextChanged += new System.EventHandler(this.txtAbnormalNo_TextChanged);
            // 
            // txtNormalNo
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtNormalNo, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtNormalNo.Location = new System.Drawing.Point(85, 12);
            this.txtNormalNo.Name = "txtNormalNo";
            this.txtNormalNo.Size = new System.Drawing.Size(235, 20);
            this.txtNormalNo.TabIndex = 90;
            this.txtNormalNo.TextChanged += new System.EventHandler(this.txtNormalNo_TextChanged);
            // 
            // plcTop
            // 
            this.plcTop.Controls.Add(this.lblVioceLayed);
            this.plcTop.Controls.Add(this.panelControl1);
            this.plcTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plcTop.Location = new System.Drawing.Point(0, 0);
            this.plcTop.Name = "plcTop";
            this.plcTop.Size = new System.Drawing.Size(1244, 711);
            this.plcTop.TabIndex = 7;
            // 
            // lblVioceLayed
            // 
            this.lblVioceLayed.Appearance.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVioceLayed.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.lblVioceLayed.Location = new System.Drawing.Point(736, 268);
            this.lblVioceLayed.Name = "lblVioceLayed";
            this.lblVioceLayed.Size = new System.Drawing.Size(0, 42);
            this.lblVioceLayed.TabIndex = 52;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(2, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1240, 707);
            this.panelControl1.TabIndex = 50;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Controls.Add(this.panelControl2);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1236, 703);
            this.panelControl3.TabIndex = 6;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.grcScanData);
            this.panelControl4.Controls.Add(this.panelControl10);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 331);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1236, 372);
            this.panelControl4.TabIndex = 54;
            // 
            // grcScanData
            // 
            this.grcScanData.DataSource = this.bindingSource1;
            this.grcScanData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcScanData.Location = new System.Drawing.Point(2, 54);
            this.grcScanData.MainView = this.grvSignData;
            this.grcScanData.Name = "grcScanData";
            this.grcScanData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.grcScanData.Size = new System.Drawing.Size(1232, 316);
            this.grcScanData.TabIndex = 56;
            this.grcScanData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvSignData});
            // 
            // grvSignData
            // 
            this.grvSignData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWaybillNo,
            this.colContactResult,
            this.colEmpCode,
            this.colEmpName,
            this.colReceiverSignoff,
            this.colDeliveryFailReason,
            this.gridColumn7,
            this.colUploadStatus,
            this.gridColumn9});
            this.grvSignData.GridControl = this.grcScanData;
            this.grvSignData.Name = "grvSignData";
            this.grvSignData.OptionsSelection.MultiSelect = true;
            this.grvSignData.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvSignData.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grvSignData.OptionsView.ShowGroupPanel = false;
            this.grvSignData.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grvSignData_RowCellStyle);
            this.grvSignData.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grvSignData_SelectionChanged);
            // 
            // colWaybillNo
            // 
            this.colWaybillNo.Caption = "运单号码";
            this.colWaybillNo.FieldName = "WaybillNo";
            this.colWaybillNo.Name = "colWaybillNo";
            this.colWaybillNo.Visible = true;
            this.colWaybillNo.VisibleIndex = 1;
            // 
            // colContactResult
            // 
            this.colContactResult.Caption = "签收结果";
            this.colContactResult.FieldName = "ContactResult";
            this.colContactResult.Name = "colContactResult";
            this.colContactResult.Visible = true;
            this.colContactResult.VisibleIndex = 4;
            // 
            // colEmpCode
            // 
            this.colEmpCode.Caption = "收派员编码";
            this.colEmpCode.FieldName = "EmpCode";
            this.colEmpCode.Name = "colEmpCode";
            this.colEmpCode.Visible = true;
            this.colEmpCode.VisibleIndex = 2;
            // 
            // colEmpName
            // 
            this.colEmpName.Caption = "收派员名称";
            this.colEmpName.FieldName = "EmpName";
            this.colEmpName.Name = "colEmpName";
            this.colEmpName.Visible = true;
            this.colEmpName.VisibleIndex = 3;
            // 
            // colReceiverSignoff
            // 
            this.colReceiverSignoff.Caption = "签收人";
            this.colReceiverSignoff.FieldName = "ReceiverSignoff";
            this.colReceiverSignoff.Name = "colReceiverSignoff";
            this.colReceiverSignoff.Visible = true;
            this.colReceiverSignoff.VisibleIndex = 5;
            // 
            // colDeliveryFailReason
            // 
            this.colDeliveryFailReason.Caption = "签收失败异常原因";
            this.colDeliveryFailReason.FieldName = "DeliveryFailReason";
            this.colDeliveryFailReason.Name = "colDeliveryFailReason";
            this.colDeliveryFailReason.Visible = true;
            this.colDeliveryFailReason.VisibleIndex = 6;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "扫描时间";
            this.gridColumn7.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "CreateTime";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            // 
            // colUploadStatus
            // 
            this.colUploadStatus.Caption = "状态";
            this.colUploadStatus.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.colUploadStatus.FieldName = "UploadStatus";
            this.colUploadStatus.Name = "colUploadStatus";
            this.colUploadStatus.Visible = true;
            this.colUploadStatus.VisibleIndex = 8;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "提示/警告信息";
            this.gridColumn9.FieldName = "UploadResult";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            // 
            // panelControl10
            // 
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.btnCancel);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl10.Location = new System.Drawing.Point(2, 2);
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(1232, 52);
            this.panelControl10.TabIndex = 52;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(13, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消(F5)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl11);
            this.panelControl2.Controls.Add(this.panelControl5);
            this.panelControl2.Controls.Add(this.lblScan);
            this.panelControl2.Controls.Add(this.txtScanningArea);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1236, 331);
            this.panelControl2.TabIndex = 53;
            // 
            // panelControl11
            // 
            this.panelControl11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl11.Controls.Add(this.lblShowErrorMsg);
            this.panelControl11.Location = new System.Drawing.Point(546, 265);
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.Size = new System.Drawing.Size(685, 65);
            this.panelControl11.TabIndex = 56;
            // 
            // lblShowErrorMsg
            // 
            this.lblShowErrorMsg.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowErrorMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShowErrorMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblShowErrorMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShowErrorMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowErrorMsg.Location = new System.Drawing.Point(0, 0);
            this.lblShowErrorMsg.Name = "lblShowErrorMsg";
            this.lblShowErrorMsg.Size = new System.Drawing.Size(685, 0);
            this.lblShowErrorMsg.TabIndex = 53;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.tabPContainer);
            this.panelControl5.Location = new System.Drawing.Point(5, 5);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(675, 240);
            this.panelControl5.TabIndex = 52;
            // 
            // tabPContainer
            // 
            this.tabPContainer.Controls.Add(this.navNormal);
            this.tabPContainer.Controls.Add(this.navAbnormal);
            this.tabPContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPContainer.Location = new System.Drawing.Point(2, 2);
            this.tabPContainer.Name = "tabPContainer";
            this.tabPContainer.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navNormal,
            this.navAbnormal});
            this.tabPContainer.RegularSize = new System.Drawing.Size(671, 236);
            this.tabPContainer.SelectedPage = this.navNormal;
            this.tabPContainer.SelectedPageIndex = 0;
            this.tabPContainer.Size = new System.Drawing.Size(671, 236);
            this.tabPContainer.TabIndex = 53;
            // 
            // navNormal
            // 
            this.navNormal.BackgroundPadding = new System.Windows.Forms.Padding(0);
            this.navNormal.Caption = "正常签收";
            this.navNormal.Controls.Add(this.cbLocking);
            this.navNormal.Controls.Add(this.textReceiverSignoff);
            this.navNormal.Controls.Add(this.labelControl7);
            this.navNormal.Controls.Add(this.labelControl8);
            this.navNormal.Controls.Add(this.lblTransportOrderCode);
            this.navNormal.Controls.Add(this.txtNormalNo);
            this.navNormal.Controls.Add(this.lblSign4);
            this.navNormal.Margin = new System.Windows.Forms.Padding(0);
            this.navNormal.Name = "navNormal";
            this.navNormal.Size = new System.Drawing.Size(669, 206);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(43, 58);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 14);
            this.labelControl7.TabIndex = 94;
            this.labelControl7.Text = "签收人";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl8.Location = new System.Drawing.Point(30, 60);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(7, 14);
            this.labelControl8.TabIndex = 93;
            this.labelControl8.Text = "*";
            // 
            // lblTransportOrderCode
            // 
            this.lblTransportOrderCode.Location = new System.Drawing.Point(43, 16);
            this.lblTransportOrderCode.Name = "lblTransportOrderCode";
            this.lblTransportOrderCode.Size = new System.Drawing.Size(36, 14);
            this.lblTransportOrderCode.TabIndex = 92;
            this.lblTransportOrderCode.Text = "运单号";
            // 
            // lblSign4
            // 
            this.lblSign4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSign4.Location = new System.Drawing.Point(30, 18);
            this.lblSign4.Name = "lblSign4";
            this.lblSign4.Size = new System.Drawing.Size(7, 14);
            this.lblSign4.TabIndex = 91;
            this.lblSign4.Text = "*";
            // 
            // navAbnormal
            // 
            this.navAbnormal.BackgroundPadding = new System.Windows.Forms.Padding(0);
            this.navAbnormal.Caption = "异常签收";
            this.navAbnormal.Controls.Add(this.labelControl6);
            this.navAbnormal.Controls.Add(this.labelControl5);
            this.navAbnormal.Controls.Add(this.textCause);
            this.navAbnormal.Controls.Add(this.labelControl4);
            this.navAbnormal.Controls.Add(this.lueSmallException);
            this.navAbnormal.Controls.Add(this.labelControl3);
            this.navAbnormal.Controls.Add(this.lueBigException);
            this.navAbnormal.Controls.Add(this.labelControl1);
            this.navAbnormal.Controls.Add(this.labelControl2);
            this.navAbnormal.Controls.Add(this.txtAbnormalNo);
            this.navAbnormal.Controls.Add(this.labelControl10);
            this.navAbnormal.Margin = new System.Windows.Forms.Padding(0);
            this.navAbnormal.Name = "navAbnormal";
            this.navAbnormal.Size = new System.Drawing.Size(669, 206);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl6.Location = new System.Drawing.Point(18, 98);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(7, 14);
            this.labelControl6.TabIndex = 130;
            this.labelControl6.Text = "*";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl5.Location = new System.Drawing.Point(18, 63);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(7, 14);
            this.labelControl5.TabIndex = 129;
            this.labelControl5.Text = "*";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(31, 150);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 127;
            this.labelControl4.Text = "原因说明";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(31, 95);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 125;
            this.labelControl3.Text = "异常小类";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(31, 60);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 123;
            this.labelControl1.Text = "异常大类";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(43, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 122;
            this.labelControl2.Text = "运单号";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl10.Location = new System.Drawing.Point(30, 18);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(7, 14);
            this.labelControl10.TabIndex = 121;
            this.labelControl10.Text = "*";
            // 
            // lblScan
            // 
            this.lblScan.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScan.Location = new System.Drawing.Point(12, 271);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(75, 29);
            this.lblScan.TabIndex = 37;
            this.lblScan.Text = "扫描区";
            // 
            // panelControl6
            // 
            this.panelControl6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControl6.Controls.Add(this.layoutControl1);
            this.panelControl6.Location = new System.Drawing.Point(683, 5);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(553, 240);
            this.panelControl6.TabIndex = 8;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.layoutControl1.Controls.Add(this.panelControl9);
            this.layoutControl1.Controls.Add(this.panelControl8);
            this.layoutControl1.Controls.Add(this.panelControl7);
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(549, 236);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.labelControl12);
            this.panelControl9.Controls.Add(this.lblDsMoney);
            this.panelControl9.Location = new System.Drawing.Point(274, 133);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(272, 100);
            this.panelControl9.TabIndex = 70;
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Location = new System.Drawing.Point(26, 15);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(109, 26);
            this.labelControl12.TabIndex = 64;
            this.labelControl12.Text = "代收金额(元)";
            // 
            // lblDsMoney
            // 
            this.lblDsMoney.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDsMoney.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblDsMoney.Location = new System.Drawing.Point(27, 46);
            this.lblDsMoney.Name = "lblDsMoney";
            this.lblDsMoney.Size = new System.Drawing.Size(18, 39);
            this.lblDsMoney.TabIndex = 63;
            this.lblDsMoney.Text = "0";
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.labelControl11);
            this.panelControl8.Controls.Add(this.lblDfMoney);
            this.panelControl8.Location = new System.Drawing.Point(3, 133);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(267, 100);
            this.panelControl8.TabIndex = 69;
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl11.Location = new System.Drawing.Point(15, 15);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(109, 26);
            this.labelControl11.TabIndex = 62;
            this.labelControl11.Text = "到付金额(元)";
            // 
            // lblDfMoney
            // 
            this.lblDfMoney.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDfMoney.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblDfMoney.Location = new System.Drawing.Point(22, 46);
            this.lblDfMoney.Name = "lblDfMoney";
            this.lblDfMoney.Size = new System.Drawing.Size(18, 39);
            this.lblDfMoney.TabIndex = 61;
            this.lblDfMoney.Text = "0";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.labelControl9);
            this.panelControl7.Controls.Add(this.lblScannedNo);
            this.panelControl7.Location = new System.Drawing.Point(3, 3);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(543, 126);
            this.panelControl7.TabIndex = 68;
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl9.Location = new System.Drawing.Point(20, 40);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(144, 31);
            this.labelControl9.TabIndex = 65;
            this.labelControl9.Text = "已扫描（件）";
            // 
            // lblScannedNo
            // 
            this.lblScannedNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScannedNo.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblScannedNo.Location = new System.Drawing.Point(22, 81);
            this.lblScannedNo.Name = "lblScannedNo";
            this.lblScannedNo.Size = new System.Drawing.Size(18, 39);
            this.lblScannedNo.TabIndex = 64;
            this.lblScannedNo.Text = "0";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(549, 236);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl7;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(547, 130);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl8;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(271, 104);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl9;
            this.layoutControlItem3.Location = new System.Drawing.Point(271, 130);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(276, 104);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // FrmSignature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1244, 711);
            this.Controls.Add(this.plcTop);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1200, 700);
            this.Name = "FrmSignature";
            this.Text = "收入扫描";
            this.Closed += new System.EventHandler(this.FrmSignature_Closed);
            this.Load += new System.EventHandler(this.FrmSignature_Load);
            this.Shown += new System.EventHandler(this.FrmSignature_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScanningArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLocking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textReceiverSignoff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSmallException.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBigException.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbnormalNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNormalNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plcTop)).EndInit();
            this.plcTop.ResumeLayout(false);
            this.plcTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcScanData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvSignData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl10)).EndInit();
            this.panelControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl11)).EndInit();
            this.panelControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.tabPContainer.ResumeLayout(false);
            this.navNormal.ResumeLayout(false);
            this.navNormal.PerformLayout();
            this.navAbnormal.ResumeLayout(false);
            this.navAbnormal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
