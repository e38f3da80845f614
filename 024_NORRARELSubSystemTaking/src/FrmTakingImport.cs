using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 揽收导入参数（揽收扫描以默认参数打开导入）
    /// </summary>
    public class TakingImportArgus
    {
    }

    /// <summary>
    /// 揽收批量导入：读取文本文件中的运单号（每行一单，可在逗号或制表符后带重量），
    /// 跳过已上传成功的单号，上传后连同上传结果存入本地库
    /// </summary>
    public class FrmTakingImport : Form
    {
        private readonly TakingImportArgus argus;
        private readonly OpRecordTakingBiz takingBiz = new OpRecordTakingBiz();
        private readonly TextBox txtFile = new TextBox { Left = 12, Top = 14, Width = 380, ReadOnly = true };
        private readonly Button btnBrowse = new Button { Left = 400, Top = 12, Width = 80, Text = "选择文件" };
        private readonly Button btnImport = new Button { Left = 488, Top = 12, Width = 80, Text = "导入" };
        private readonly Label lblMsg = new Label { Left = 12, Top = 44, Width = 556, Height = 20 };
        private readonly DataGridView grdResult = new DataGridView { Left = 12, Top = 68, Width = 556, Height = 280, ReadOnly = true, AllowUserToAddRows = false };

        public FrmTakingImport(TakingImportArgus argus)
        {
            this.argus = argus;
            Text = "揽收导入";
            Width = 596;
            Height = 400;
            Controls.AddRange(new Control[] { txtFile, btnBrowse, btnImport, lblMsg, grdResult });
            btnBrowse.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = "文本文件|*.txt;*.csv|所有文件|*.*" })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtFile.Text = dlg.FileName;
                }
            };
            btnImport.Click += (s, e) => ImportFile(txtFile.Text);
        }

        private void ImportFile(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                lblMsg.Text = "请选择导入文件";
                return;
            }
            var weights = new Dictionary<string, double>();
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split(',', '\t');
                var waybillNo = parts[0].Trim().ToUpper();
                double weight = 0;
                if (waybillNo.Length == 0 || weights.ContainsKey(waybillNo))
                    continue;
                if (parts.Length > 1)
                    double.TryParse(parts[1].Trim(), out weight);
                weights[waybillNo] = weight;
            }
            var uploaded = takingBiz.GetListByWaybillNos(weights.Keys.ToList()).Select(m => m.WaybillNo).ToList();
            var list = weights.Where(m => !uploaded.Contains(m.Key)).Select(m => NewTakingInfo(m.Key, m.Value)).ToList();
            if (list.Count == 0)
            {
                lblMsg.Text = $"没有需要导入的运单（已上传{uploaded.Count}单）";
                return;
            }
            OpRecordTakingService.UploadTakingInfos(list);
            var overMax = list.FirstOrDefault(m => takingBiz.CheckIsOverMaxUploadTimes(m.UploadResult));
            if (!takingBiz.AddTakingInfoList(list))
            {
                lblMsg.Text = "保存导入数据失败";
                return;
            }
            grdResult.DataSource = list.Select(m => new { 运单号 = m.WaybillNo, 重量 = m.WeighWeight, 上传结果 = m.UploadResult }).ToList();
            lblMsg.Text = $"导入{list.Count}单，上传成功{list.Count(m => m.UploadStatus == "2")}单，已上传跳过{uploaded.Count}单"
                + (overMax == null ? "" : "；" + overMax.UploadResult);
        }

        private static NewOpRecordTakingInfo NewTakingInfo(string waybillNo, double weight)
        {
            return new NewOpRecordTakingInfo
            {
                Id = BaseCommon.GetGuid<NewOpRecordTakingInfo>(),
                CreateOrgCode = AuthManager.AuthUserInfo.StationId,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                SourceOrgCode = AuthManager.AuthUserInfo.StationId,
                EmpCode = AuthManager.AuthUserInfo.UserCode,
                EmpName = AuthManager.AuthUserInfo.UserName,
                AuxOpCode = "NEW",
                WaybillNo = waybillNo,
                WeighWeight = weight,
                InputWeight = weight,
                UploadStatus = ((int)UploadStatus.WaitUpLoad).ToString(),
                CreateTime = CoreTime.GetSystemTime,
                OpOrgType = BaseCommon.GetOrgCodeValue<NewOpRecordTakingInfo>(),
                BusinessTypeCode = BaseCommon.GetBusinessTypeCode<NewOpRecordTakingInfo>(),
                OpCode = ((int)OperationCode.NORRAREL_Operation_PickUp).ToString(),
                ExpType = ((int)Mdm.Contract.ExpType.E_Commerce_Express).ToString()
            };
        }
    }
}
