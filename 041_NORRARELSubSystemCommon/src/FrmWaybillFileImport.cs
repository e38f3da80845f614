/*
 * Turns a text file that the user picks into a map from upper-cased waybill number to weight, and
 * hands that map to the subclass's Import. The path reaches the read-only txtFile only through the
 * browse dialog, and the file is read only when Import is clicked.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 运单批量导入窗体（揽收导入、揽发合一导入）：选择文本文件，每行一单，可在逗号或制表符后带重量；
    /// 读出的单号（去重，按文件顺序）与重量交给 Import，结果写在 lblMsg 与 grdResult
    /// </summary>
    public abstract class FrmWaybillFileImport : Form
    {
        private readonly TextBox txtFile = new TextBox { Left = 12, Top = 14, Width = 380, ReadOnly = true };
        private readonly Button btnBrowse = new Button { Left = 400, Top = 12, Width = 80, Text = "选择文件" };
        private readonly Button btnImport = new Button { Left = 488, Top = 12, Width = 80, Text = "导入" };
        protected readonly Label lblMsg = new Label { Left = 12, Top = 44, Width = 556, Height = 20 };
        protected readonly DataGridView grdResult = new DataGridView { Left = 12, Top = 68, Width = 556, Height = 280, ReadOnly = true, AllowUserToAddRows = false };

        protected FrmWaybillFileImport(string title)
        {
            Text = title;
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

        protected abstract void Import(Dictionary<string, double> weights);

        private void ImportFile(string path)
        {
            // A blank path or a missing file stops here with a message, and Import is not called.
            // An existing empty file still calls Import, with an empty map.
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
                // Blank numbers and repeats are skipped, so the first line of a number sets its
                // weight. For example, the lines ab1,1.5 then AB1 tab 2 then cd9 give AB1 = 1.5
                // and CD9 = 0.
                if (waybillNo.Length == 0 || weights.ContainsKey(waybillNo))
                    continue;
                // Weight stays 0 when there is no second field or when TryParse cannot read it.
                // Fields after the second are ignored.
                if (parts.Length > 1)
                    double.TryParse(parts[1].Trim(), out weight);
                weights[waybillNo] = weight;
            }
            Import(weights);
        }
    }
}
