/*
 * The truck views' scan (发车、到车、解封车、到车解封扫描): a truck tag scanned into txtScan, not yet
 * scanned here and passing the view's Check, is stored locally and put at the top of the view's
 * list. In a view that takes seals, the seals scanned before the tag (back door, then middle door)
 * are held in backGateSealNo and midGateSealNo and stored with the next tag.
 */
using System.Windows.Forms;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Service;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Common
{
    public abstract class FrmTruckTagScanBase<TInfo> : FrmScanListBase<TInfo> where TInfo : UploadBaseInfo
    {
        private readonly bool takesSeals;

        /// <summary>
        /// 已扫描的后门、中门铅封，随下一个车签保存
        /// </summary>
        protected string backGateSealNo, midGateSealNo;

        protected FrmTruckTagScanBase(string title, bool takesSeals) : base(title)
        {
            this.takesSeals = takesSeals;
        }

        protected abstract bool ExistTag(string tag);

        /// <summary>
        /// 向服务器校验车签：不通过时返回原因（不为 null）
        /// </summary>
        protected virtual string Check(string tag)
        {
            return null;
        }

        /// <summary>
        /// 车签的记录（未上传）
        /// </summary>
        protected abstract TInfo NewInfo(string tag);

        protected abstract void Store(TInfo info);

        protected override void txtScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string tag = txtScan.Text.ToUpper().Trim();
            lblShowErrorMsg.Text = string.Empty;
            if (takesSeals && BarcodeHelper.GetBarCodeType(tag) == BarCodeType.LeadSeal)
            {
                if (string.IsNullOrEmpty(backGateSealNo))
                {
                    backGateSealNo = tag;
                }
                else
                {
                    midGateSealNo = tag;
                }
                lblShowErrorMsg.Text = $"后门铅封 {backGateSealNo} 中门铅封 {midGateSealNo}";
                txtScan.Text = string.Empty;
                return;
            }
            string msg = BarcodeHelper.GetBarCodeType(tag) != BarCodeType.CarSign ? (takesSeals ? "请扫描车签号或铅封号" : "请扫描车签号")
                : ExistTag(tag) ? tag + "已" + Text
                : Check(tag);
            if (msg != null)
            {
                Sounder.Warning();
                lblShowErrorMsg.Text = msg;
                txtScan.SelectAll();
                return;
            }
            var info = NewInfo(tag);
            Store(info);
            backGateSealNo = midGateSealNo = null;
            Add(info);
        }
    }
}
