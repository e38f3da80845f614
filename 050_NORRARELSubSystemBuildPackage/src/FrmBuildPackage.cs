/*
 * The bagging view that 050's OpRecordBuildPackageService and 001's green-bag classes serve: scan a
 * bag label, then waybills into it. Each is checked with the server, stored in SubSystemOP.db,
 * uploaded (the first item with the bag's main record) and listed; a listed item can be deleted on
 * the server and locally. A bag scanned with a chip number is a green bag: it goes through 001's
 * OpBuildGreenPackageService and OpBuildGreenPackageBiz, and its chip number is edited or removed
 * through 001's FrmEditCardNo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.BuildGreenPackage;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using Green = NORRAREL.SubSystem.BuildGreenPackage;

namespace NORRAREL.SubSystem.BuildPackage
{
    [View("/Package/BuildPackage", Title = "建包扫描")]
    public class FrmBuildPackage : FrmBase
    {
        /// <summary>
        /// Plain bags are written through packageDao directly, while green bag records go through
        /// greenBiz; the path is chosen per bag scan, not per window.
        /// </summary>
        private readonly IOpRecordBuildPackageDao packageDao = new OpRecordBuildPackageDao();
        private readonly OpBuildGreenPackageBiz greenBiz = new OpBuildGreenPackageBiz();
        /// <summary>
        /// Null until a bag check succeeds, and waybill scans are refused while it is null. Each
        /// accepted bag scan replaces it with a new header carrying a new Guid, even when the same
        /// bag number is scanned again.
        /// </summary>
        private OpRecordBuildPackageInfo currentPackage;
        /// <summary>
        /// Fixed at bag-scan time from whether the chip box held text. Changing the chip box
        /// afterwards does not switch the check and upload path for waybills until the bag is
        /// scanned again.
        /// </summary>
        private bool currentIsGreen;

        private TextBox txtContainerNo = new TextBox { Left = 90, Top = 12, Width = 160 };
        private TextBox txtCardNo = new TextBox { Left = 350, Top = 12, Width = 160 };
        private TextBox txtWaybillNo = new TextBox { Left = 90, Top = 44, Width = 160 };
        private Button btnDelete = new Button { Text = "删除", Left = 350, Top = 42, Width = 75 };
        private Button btnEditCardNo = new Button { Text = "修改芯片", Left = 435, Top = 42, Width = 75 };
        private Label lblMsg = new Label { Left = 12, Top = 76, Width = 500 };
        /// <summary>
        /// Holds the detail objects themselves, newest first, for every bag scanned since the
        /// window opened, not only the current one.
        /// </summary>
        private ListBox lstDetails = new ListBox { Left = 12, Top = 100, Width = 500, Height = 300 };

        public FrmBuildPackage()
        {
            Text = "建包扫描";
            ClientSize = new System.Drawing.Size(530, 415);
            Controls.AddRange(new Control[]
            {
                new Label { Text = "包签号", Left = 12, Top = 15, Width = 75 }, txtContainerNo,
                new Label { Text = "芯片号", Left = 270, Top = 15, Width = 75 }, txtCardNo,
                new Label { Text = "运单号", Left = 12, Top = 47, Width = 75 }, txtWaybillNo,
                btnDelete, btnEditCardNo, lblMsg, lstDetails
            });
            // The list shows waybill numbers while its items stay detail objects, which is what
            // lets btnDelete_Click read SelectedItem as one.
            lstDetails.DisplayMember = nameof(OpRecordBuildPackageDetailInfo.WaybillNo);
            txtContainerNo.KeyDown += txtContainerNo_KeyDown;
            txtWaybillNo.KeyDown += txtWaybillNo_KeyDown;
            btnDelete.Click += btnDelete_Click;
            btnEditCardNo.Click += btnEditCardNo_Click;
        }

        /// <summary>
        /// A fresh copy on each read; the code below uses it to test whether any listed item
        /// belongs to a bag number.
        /// </summary>
        private IList<OpRecordBuildPackageDetailInfo> Details => lstDetails.Items.Cast<OpRecordBuildPackageDetailInfo>().ToList();

        private void txtContainerNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string containerNo = txtContainerNo.Text.Trim().ToUpper();
            // Whitespace alone in the chip box counts as empty, so the bag is treated as plain.
            currentIsGreen = txtCardNo.Text.Trim() != "";
            // Reply reshapes the green reply into the plain type, keeping only the destination
            // code and name, so the test below reads both kinds alike.
            var response = currentIsGreen
                ? Reply(OpBuildGreenPackageService.CheckPackage(new Green.PackageValidateInput { ContainerNo = containerNo }), d => new PackageValidResult { DestOrgCode = d.DestOrgCode, DestOrgName = d.DestOrgName })
                : OpRecordBuildPackageService.CheckPackage(new PackageValidateInput { ContainerNo = containerNo });
            // RECORD_EXISTED is accepted like success, so an already known bag can be scanned
            // again and filled further.
            if (response == null || (response.code != PdaHttpStatus.SERVER_SUCCESS && response.code != PdaHttpStatus.RECORD_EXISTED))
            {
                lblMsg.Text = response?.message ?? "调用包签校验接口失败,请稍后重试.";
                // Selecting the text lets the next scan overwrite the rejected number.
                txtContainerNo.SelectAll();
                return;
            }
            // Built only in memory here. A plain header reaches the database with its first
            // waybill, and both destination fields stay null when the reply has no Data.
            currentPackage = new OpRecordBuildPackageInfo
            {
                Id = Guid.NewGuid().ToString(),
                PackageNo = containerNo,
                DestOrgCode = response.Data?.DestOrgCode,
                DestOrgName = response.Data?.DestOrgName,
                IsActivate = true,
                CreateTime = CoreTime.GetSystemTime
            };
            lblMsg.Text = $"包签{containerNo},目的网点{currentPackage.DestOrgCode}";
            txtWaybillNo.Focus();
        }

        private void txtWaybillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string waybillNo = txtWaybillNo.Text.Trim().ToUpper();
            // Cleared before any check, so a rejected number does not stay in the box.
            txtWaybillNo.Text = string.Empty;
            if (currentPackage == null)
            {
                lblMsg.Text = "请先扫描包签号";
                return;
            }
            var response = currentIsGreen
                ? Reply(OpBuildGreenPackageService.CheckPackageDetail(new Green.PackageDetailValidateInput { ContainerNo = currentPackage.PackageNo, WaybillNo = waybillNo, IoType = "WAYBILL" }), d => new PackageDetailValidResult { Weight = d.Weight })
                : OpRecordBuildPackageService.CheckPackageDetail(new PackageDetailValidateInput { ContainerNo = currentPackage.PackageNo, WaybillNo = waybillNo, IoType = "WAYBILL" });
            // Only SERVER_SUCCESS is accepted here, unlike the bag check, and a null reply also
            // fails this test.
            if (response?.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                lblMsg.Text = response?.message ?? "调用建包明细校验接口失败,请稍后重试.";
                return;
            }
            // Weight falls back to 0 when the reply has no Data, and GreenPkgCardNo is read from
            // the chip box at this moment. UploadStatus starts at 1 until the upload below sets
            // it.
            var detail = new OpRecordBuildPackageDetailInfo
            {
                Id = Guid.NewGuid().ToString(),
                AuxOpCode = "NEW",
                ContainerNo = currentPackage.PackageNo,
                WaybillNo = waybillNo,
                Weight = response.Data?.Weight ?? 0,
                DestOrgCode = currentPackage.DestOrgCode,
                DestOrgName = currentPackage.DestOrgName,
                GreenPkgCardNo = currentIsGreen ? txtCardNo.Text.Trim().ToUpper() : null,
                CreateOrgCode = AuthManager.AuthUserInfo.StationCode,
                CreateOrgName = AuthManager.AuthUserInfo.StationName,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                CreateTime = CoreTime.GetSystemTime,
                OpCode = "111",
                OpOrgType = "BRANCH",
                UploadStatus = 1
            };
            // Judged from the on-screen list, not the database: with bag B1 current and no B1 row
            // listed, the first waybill gives true and the second gives false.
            bool firstItem = !Details.Any(d => d.ContainerNo == detail.ContainerNo);
            if (currentIsGreen)
            {
                // On the green path the detail goes through greenBiz alone, and no header insert
                // is made here.
                greenBiz.AddPackageDetailInfo(detail);
            }
            else
            {
                if (firstItem)
                {
                    // The header is stored once, together with the bag's first listed item.
                    packageDao.InsertPackage(currentPackage);
                }
                packageDao.InsertPackageDetail(detail);
            }
            // The row is already saved before this upload, so it exists locally even when the
            // upload fails.
            var upload = currentIsGreen ? OpBuildGreenPackageService.UploadPackageDetail(detail, firstItem) : OpRecordBuildPackageService.UploadPackageDetail(detail, firstItem);
            // 2 when the reply code is success, and 4 for any other code or no reply; the message
            // at the end of this method tests for 2.
            detail.UploadStatus = upload?.code == PdaHttpStatus.SERVER_SUCCESS ? 2 : 4;
            detail.UploadResult = upload?.message;
            detail.UploadTime = CoreTime.GetSystemTime;
            // The upload outcome is written back by Id through the same path that stored the row.
            if (currentIsGreen)
            {
                greenBiz.UpdatePackageDetail(detail);
            }
            else
            {
                packageDao.UpdatePackageDetail(detail);
            }
            // Listed whatever the upload outcome, so rows that failed to upload can still be
            // selected and deleted.
            lstDetails.Items.Insert(0, detail);
            lblMsg.Text = $"{waybillNo}建包{(detail.UploadStatus == 2 ? "成功" : "上传失败:" + detail.UploadResult)}";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!(lstDetails.SelectedItem is OpRecordBuildPackageDetailInfo detail))
            {
                lblMsg.Text = "请选择要删除的记录";
                return;
            }
            // The path comes from the item's own chip number, not from currentIsGreen, so an item
            // of an earlier bag is deleted the way it was stored.
            bool green = !string.IsNullOrEmpty(detail.GreenPkgCardNo);
            // The server delete comes first; local rows change only after it reports success.
            var response = green ? OpBuildGreenPackageService.DeletePackageDetail(detail) : OpRecordBuildPackageService.DeletePackageDetail(detail);
            if (response?.code != PdaHttpStatus.SERVER_SUCCESS)
            {
                lblMsg.Text = response?.message ?? "调用删除建包接口失败,请稍后重试.";
                return;
            }
            // Removed before the check below, so Details no longer counts this item.
            lstDetails.Items.Remove(detail);
            // The header Id is known only when the item belongs to the bag now in currentPackage;
            // for an item of an earlier bag, Id stays null.
            var package = new OpRecordBuildPackageInfo { PackageNo = detail.ContainerNo, Id = currentPackage?.PackageNo == detail.ContainerNo ? currentPackage.Id : null };
            if (green)
            {
                greenBiz.DeletePackageDetailByIds(new[] { detail.Id });
                greenBiz.DeletePackage(package);
            }
            else
            {
                packageDao.DeletePackageDetail(detail);
                // The plain header goes only with the last listed item of its bag: with W1 and W2
                // listed under B1, deleting W1 keeps the header and deleting W2 removes it.
                if (!Details.Any(d => d.ContainerNo == detail.ContainerNo))
                {
                    packageDao.DeletePackage(package);
                }
            }
            lblMsg.Text = $"{detail.WaybillNo}已删除";
        }

        private void btnEditCardNo_Click(object sender, EventArgs e)
        {
            // The dialog gets the bag number and chip number as typed. Both callbacks are attached
            // before the modal ShowDialog, and the using block disposes the dialog once it closes.
            using (var frm = new FrmEditCardNo(txtContainerNo.Text.Trim().ToUpper(), txtCardNo.Text.Trim()))
            {
                frm.EditedCallBack += (s, args) =>
                {
                    var response = OpBuildGreenPackageService.GreenPackageBindElecCardNo(new GreenPackageBindCardNoInput { PackageNo = args.PackageNo, ElecCardNo = args.ElecCardNo });
                    lblMsg.Text = response?.code == PdaHttpStatus.SERVER_SUCCESS ? "芯片号修改成功" : response?.message ?? "调用绑定芯片接口失败";
                    if (response?.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        // A new chip number makes the next bag scan follow the green path; the bag
                        // already current keeps its path.
                        txtCardNo.Text = args.ElecCardNo;
                    }
                };
                frm.DeleteCallBack += (s, args) =>
                {
                    var response = OpBuildGreenPackageService.GreenPackageDeleteElecCardNo(args.PackageNo);
                    lblMsg.Text = response?.code == PdaHttpStatus.SERVER_SUCCESS ? "芯片号删除成功" : response?.message ?? "调用删除芯片接口失败";
                    if (response?.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        // An emptied chip box makes the next bag scan plain; currentIsGreen for
                        // the current bag does not change.
                        txtCardNo.Text = string.Empty;
                    }
                };
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 001's check replies in 050's shape, so one path reads both.
        /// </summary>
        private static BodyResponse<TOut> Reply<TIn, TOut>(BodyResponse<TIn> response, Func<TIn, TOut> data) where TIn : class
        {
            // A null reply stays null. Code and message are copied, and Data is converted only
            // when present; otherwise it is left as default(TOut).
            return response == null ? null : new BodyResponse<TOut> { code = response.code, message = response.message, Data = response.Data == null ? default(TOut) : data(response.Data) };
        }
    }
}
