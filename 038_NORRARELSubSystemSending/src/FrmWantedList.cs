/*
 * Shows the flagged parcels passed in by the caller in a read-only grid. It lets the user narrow
 * them by part of the waybill number and saves the full list as an .xls workbook. The list is kept
 * in wantedlist and is never changed here. Loading configures the grid and shows every row. The
 * query button filters a fresh copy into the grid, while the export always writes the whole list,
 * whatever the filter currently shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NORRAREL.Framework.Client.CoreManager;
using static NORRAREL.Framework.Client.CoreManager.CoreTime;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
namespace NORRAREL.SubSystem.Sending
{
    public partial class FrmWantedList : FrmBase
    {
        /// <summary>
        /// Set only by the list constructor. With the parameterless constructor it stays null, so
        /// the grid stays empty and the export reports there is no data.
        /// </summary>
        private List<OneKeyBillSendingInfo> wantedlist { get; set; }

        public FrmWantedList()
        {
            this.InitializeComponent();
        }

        public FrmWantedList(List<OneKeyBillSendingInfo> list)
        {
            this.InitializeComponent();
            this.wantedlist = list;
        }

        private void FrmWantedList_Load(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = "Excel文件|*.xls";
            this.saveFileDialog1.Title = "另存为";
            // Besides the helper's read-only setup, editing is turned off and alternating row
            // colours are disabled. The indicator column is widened to 40 pixels for the custom
            // drawing handled in gridView1_CustomDrawRowIndicator.
            GridViewHelper.Readonly(this.gridView1);
            this.gridView1.OptionsView.EnableAppearanceEvenRow = false;
            this.gridView1.OptionsView.EnableAppearanceOddRow = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.IndicatorWidth = 40;
            // An empty key matches every waybill, because Contains("") is true, so the form opens
            // with the full list.
            this.SelectLine("");
        }

        /// <summary>
        /// Binds the grid to the parcels whose WaybillNo contains keyValue as a case-sensitive
        /// substring. For example, key "AB12" keeps "XAB123" but not "xab123". A null or empty list
        /// leaves the grid's current data untouched.
        /// </summary>
        private void SelectLine(string keyValue)
        {
            try
            {
                IList<OneKeyBillSendingInfo> list =this.wantedlist;
                if ((list != null) && (list.Count > 0))
                {   
                    // ToList builds a new list each time, so the grid is bound to a snapshot of
                    // the matches rather than to wantedlist itself.
                    this.gridControl1.DataSource = (from p in list.Where(p => p.WaybillNo.Contains(keyValue))
                                select p).ToList();
                }
            }
            catch (Exception error)
            {
                CommonUI.HandleUIException(error);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Upper-casing the input is what makes a typed "ab12" match waybills stored in
            // capitals, since the match is case-sensitive.
            string keyValue = this.txtSelectKey.Text.ToUpper().Trim();
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            this.SelectLine(keyValue);
        }

        /// <summary>
        /// Typing does nothing; filtering runs only when the query button is pressed.
        /// </summary>
        private void txtSelectKey_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Indicator drawing for each row is handed to GridViewHelper.AddRowNumber.
            GridViewHelper.AddRowNumber(this.gridView1, e);
        }
        
        /// <summary>
        /// Writes the header on row 0 and parcel i on row i + 1, so three parcels fill rows 1 to 3.
        /// The workbook is built before the save dialog opens, so cancelling the dialog simply
        /// discards it with no message.
        /// </summary>
        private void btn_ExportNoEmp_Click(object sender, EventArgs e)
        {
            try
            {
                var book = new HSSFWorkbook();
                var sheet1 = book.CreateSheet();
                var headerRow = sheet1.CreateRow(0);
                headerRow.CreateCell(0).SetCellValue("运单号码");
                headerRow.CreateCell(1).SetCellValue("三段码");
                headerRow.CreateCell(2).SetCellValue("下车时间");
                if (wantedlist != null && wantedlist.Count > 0)
                {
                    for (int i = 0; i < wantedlist.Count; i++)
                    {
                        var row = sheet1.CreateRow(i + 1);
                        row.CreateCell(0).SetCellValue(wantedlist[i].WaybillNo);
                        row.CreateCell(1).SetCellValue(wantedlist[i].Datoubi);
                        row.CreateCell(2).SetCellValue(wantedlist[i].UnloadTime);
                    }
                    // Suggests a default name made of a fixed prefix and the current time to the
                    // second, for example a suffix like 20240105083000.
                    saveFileDialog1.FileName = string.Format("通缉件数据导出{0}", SystemTime.ToString("yyyyMMddHHmmss"));
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // File.Create overwrites any file of the same name, and the using block
                        // closes the stream before the success message is shown.
                        using (var file = File.Create(saveFileDialog1.FileName))
                        {
                            book.Write(file);
                        }
                        CommonUI.ShowMessageBox("文件下载成功");
                    }
                }
                else
                {
                    CommonUI.ShowMessageBox("当前无数据可导出");
                }
            }
            catch (Exception error)
            {
                CommonUI.HandleUIException(error);
            }
        }
        /// <summary>
        /// A plain property bag for a bag number, destination organisation, line and shift
        /// identifiers, plus a bool flag. It has no behaviour of its own.
        /// </summary>
        public class NoEmpListArgus
        {
            /// <summary>
            /// 袋牌号
            /// </summary>
            public string ContainerNo { get; set; }
            /// <summary>
            /// 目的机构编码
            /// </summary>
            public string NextOrgCode { get; set; }
            /// <summary>
            /// 目的机构名称
            /// </summary>
            public string NextOrgName { get; set; }
            /// <summary>
            /// 线路标识
            /// </summary>
            public string LineNo { get; set; }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LineName { get; set; }
            /// <summary>
            /// 班次标识
            /// </summary>
            public string FrequencyNo { get; set; }
            /// <summary>
            /// 班次名称
            /// </summary>
            public string FrequencyName { get; set; }

            /// <summary>
            /// 数据范围
            /// </summary>
            public bool RuleFlag { get; set; }
        }

     }
}
