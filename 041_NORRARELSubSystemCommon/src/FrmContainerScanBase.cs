/*
 * The unloading views' scan (进港/出港下车扫描): a bag or truck tag scanned into txtScan is checked
 * with the server and becomes the current container; each parcel scanned after it is checked with
 * the server, stored locally (the container's main record 170 once, then the parcel 171) and put at
 * the top of the view's list. HaveService is the view's static flag that its upload worker sets once
 * the server holds the container's main record.
 */
using System.Windows.Forms;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// A subclass supplies the server checks, the local lookups, record creation and storage
    /// through the abstract members. This class decides the order in which they run for each scan.
    /// </summary>
    public abstract class FrmContainerScanBase<TInfo> : FrmScanListBase<TInfo> where TInfo : UploadBaseInfo
    {
        private readonly Label lblContainer;
        private readonly string scannedText;
        /// <summary>
        /// Stays empty until a tag passes CheckContainer, and SaveData refuses parcels until then.
        /// It is protected, so subclasses can read it when building records.
        /// </summary>
        protected string containerNo;
        /// <summary>
        /// Set once this form has stored a main record for the current container. After that,
        /// CountMain is no longer queried for later parcels. Cleared when a new container is
        /// scanned.
        /// </summary>
        private bool localHaveMainRecord;

        /// <param name="scannedText">单号已扫描时的提示（接在单号后）</param>
        protected FrmContainerScanBase(string title, string scannedText)
            : this(title, scannedText, new Label { Dock = DockStyle.Top, Height = 28 })
        {
        }

        /// <summary>
        /// The label is created once and passed both to the base constructor and to this field.
        /// Text set on lblContainer therefore shows in the control the base received.
        /// </summary>
        private FrmContainerScanBase(string title, string scannedText, Label lblContainer)
            : base(title, lblContainer)
        {
            this.lblContainer = lblContainer;
            this.scannedText = scannedText;
        }

        /// <summary>
        /// 服务器已有当前容器的主记录（视图的静态标志）
        /// </summary>
        protected abstract bool HaveService { get; set; }

        protected abstract BodyResponse<object> CheckContainer(string containerNo);

        protected abstract BodyResponse<object> CheckWaybill(string waybillNo);

        protected abstract bool ExistWaybillNo(string waybillNo);

        /// <summary>
        /// 容器在本地的主记录数
        /// </summary>
        protected abstract int CountMain();

        protected abstract void Store(TInfo info);

        /// <summary>
        /// 当前容器的一条记录（未上传），带上 HaveService
        /// </summary>
        protected abstract TInfo NewInfo(string opCode);

        protected override void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // Normalising first means BarcodeHelper and the duplicate check see, for example, "
            // ab123 " as "AB123".
            string code = txtScan.Text.ToUpper().Trim();
            lblShowErrorMsg.Text = string.Empty;
            // Selecting the text lets the next scan overwrite it. This matters when the text is
            // not cleared, as after a rejected code or a stored parcel.
            txtScan.SelectAll();
            switch (BarcodeHelper.GetBarCodeType(code))
            {
                case BarCodeType.Bag:
                case BarCodeType.CarSign:
                    var check = CheckContainer(code);
                    // A null response counts as passing. Only a code other than SERVER_SUCCESS
                    // rejects the tag, and then the previous container stays current.
                    if (check != null && check.code != PdaHttpStatus.SERVER_SUCCESS)
                    {
                        Sounder.Warning();
                        lblShowErrorMsg.Text = check.message;
                        return;
                    }
                    containerNo = code;
                    // A new container starts with no known main record, locally or on the server,
                    // so its first parcel checks CountMain again.
                    localHaveMainRecord = false;
                    HaveService = false;
                    lblContainer.Text = "容器：" + code;
                    txtScan.Text = string.Empty;
                    break;
                case BarCodeType.BillCode:
                case BarCodeType.DBillCode:
                    SaveData(code);
                    break;
                default:
                    Sounder.Warning();
                    lblShowErrorMsg.Text = "条码错误";
                    break;
            }
        }

        private void SaveData(string waybillNo)
        {
            // Parcels are refused before any server call until a container has been accepted.
            if (string.IsNullOrEmpty(containerNo))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = "请先扫描车签或包签";
                return;
            }
            // The local duplicate check runs before the server check, so a rescanned parcel costs
            // no request. The message is the number followed by the view's scannedText.
            if (ExistWaybillNo(waybillNo))
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = waybillNo + scannedText;
                return;
            }
            var check = CheckWaybill(waybillNo);
            // As with containers, a null response lets the parcel through.
            if (check != null && check.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = check.message;
                return;
            }
            // The main record (170) is written only when none of three sources knows of one: this
            // form since the container scan, the local store through CountMain, and the server
            // through HaveService. For example, a fresh container's first parcel stores 170 and
            // then 171, and the second parcel stores only 171.
            if (!localHaveMainRecord && CountMain() <= 0 && !HaveService)
            {
                var main = NewInfo("170");
                // The main record belongs to the container, so its WaybillNo is blank.
                main.WaybillNo = string.Empty;
                Store(main);
                localHaveMainRecord = true;
            }
            var info = NewInfo("171");
            info.WaybillNo = waybillNo;
            // The parcel is stored before it is shown. Only parcel records are passed to Add; the
            // main record is never listed.
            Store(info);
            Add(info);
        }
    }
}
