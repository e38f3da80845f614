/*
 * The green-bag pickup-and-bagging view: it keeps the records waiting for upload in SourceList,
 * runs the upload thread over them, and opens FrmEditCardNo to edit or remove the chip number of a
 * built bag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndBuildGreenPackage
{
    [View("/Package/TakingAndBuildGreenPackage", Title = "环保袋揽建合一")]
    public class FrmTakingAndBuildGreen : FrmBase
    {
        /// <summary>
        /// 待上传的环保袋揽建合一记录
        /// </summary>
        public static List<OpRecordTakingAndBuildPackage> SourceList;

        private TextBox txtContainerNo = new TextBox { Left = 90, Top = 12, Width = 160 };
        private TextBox txtCardNo = new TextBox { Left = 90, Top = 44, Width = 160 };
        private Button btnEditCardNo = new Button { Text = "修改芯片", Left = 270, Top = 42, Width = 75 };
        private Label lblMsg = new Label { Left = 12, Top = 76, Width = 400 };

        public FrmTakingAndBuildGreen()
        {
            Text = "环保袋揽建合一";
            ClientSize = new System.Drawing.Size(420, 110);
            Controls.AddRange(new Control[]
            {
                new Label { Text = "包签号", Left = 12, Top = 15, Width = 75 }, txtContainerNo,
                new Label { Text = "芯片号", Left = 12, Top = 47, Width = 75 }, txtCardNo,
                btnEditCardNo, lblMsg
            });
            btnEditCardNo.Click += btnEditCardNo_Click;
            SourceList = new List<OpRecordTakingAndBuildPackage>();
            Load += (s, e) =>
            {
                ThreadHelper.CreateInstance().Init<UploadTakingAndBuildGreenThread>(1);
                ThreadHelper.CreateInstance().Start<UploadTakingAndBuildGreenThread>();
            };
            FormClosed += (s, e) => ThreadHelper.CreateInstance().Stop<UploadTakingAndBuildGreenThread>();
        }

        public string Message => lblMsg.Text;

        private void btnEditCardNo_Click(object sender, EventArgs e)
        {
            using (var frm = new FrmEditCardNo(txtContainerNo.Text.Trim().ToUpper(), txtCardNo.Text.Trim()))
            {
                frm.EditedCallBack += (s, args) =>
                {
                    txtCardNo.Text = args.ElecCardNo;
                    lblMsg.Text = $"包签{args.PackageNo}芯片号已改为{args.ElecCardNo}";
                };
                frm.DeleteCallBack += (s, args) =>
                {
                    txtCardNo.Text = string.Empty;
                    lblMsg.Text = $"包签{args.PackageNo}芯片号已删除";
                };
                frm.ShowDialog(this);
            }
        }
    }

    /// <summary>
    /// 上传环保袋揽建合一记录的线程
    /// </summary>
    public class UploadTakingAndBuildGreenThread : StepThread
    {
        public UploadTakingAndBuildGreenThread() : base(new TakingAndBuildPackageGreenBiz().UploadTakingAndBuild, "上传环保袋揽建合一数据线程异常:")
        {
        }
    }
}
