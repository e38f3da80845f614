/*
 * Shows a read-only grid of wanted parcels passed in by the caller, filters it by waybill number
 * on demand, and exports it to an .xls file with NPOI. The list is set once through the
 * constructor. Load sets up the grid and shows every row, and btnSelect re-filters that same list.
 * The export always writes the whole list, whatever filter the grid currently shows.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckLoading
{
    public partial class FrmWantedList : FrmBase
    {
        /// <summary>
        /// 未上车通缉件运单明细
        /// </summary>
        private List<UpCarInfo> wantedlist
        {
            get;
            set;
        }
        /// <summary>
        /// Leaves wantedlist null, so the grid stays empty and the export reports that there is no
        /// data.
        /// </summary>
        public FrmWantedList()
        {
            InitializeComponent();
        }

        public FrmWantedList(List<UpCarInfo> list)
        {
            InitializeComponent();
            wantedlist = list;
        }
        private void FrmWantedList_Load(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Excel文件|*.xls";
            saveFileDialog1.Title = "另存为";
            // The grid is locked read-only with row striping off; the 40-pixel indicator leaves
            // room for the row numbers drawn in gridView1_CustomDrawRowIndicator.
            GridViewHelper.Readonly(gridView1);
            gridView1.OptionsView.EnableAppearanceEvenRow = false;
            gridView1.OptionsView.EnableAppearanceOddRow = false;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.IndicatorWidth = 40;
            // An empty key matches every waybill, so the first display shows the full list.
            SelectLine("");
          
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="keyValue"></param>
        private void SelectLine(string keyValue)
        {
            try
            {
                // With no list, the grid's DataSource is left as it was rather than cleared.
                if (wantedlist != null && wantedlist.Count>0)
                {
                    // string.Contains does an ordinal, case-sensitive match; for example, the key
                    // "12" keeps waybill "A1234" and drops "A5678".
                    gridControl1.DataSource = wantedlist.Where(p => p.WaybillNo.Contains(keyValue)).ToList();
                }
            }
            catch (Exception ex)
            {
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
            // The key is upper-cased before filtering, so letters in it can only match waybills
            // stored in upper case.
            string keyValue = this.txtSelectKey.Text.ToUpper().Trim();
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            this.SelectLine(keyValue);
        }
        /// <summary>
        /// Left empty: typing does not filter, and only the 查询 button does.
        /// </summary>
        private void txtSelectKey_EditValueChanged(object sender, EventArgs e)
        {
        }
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(gridView1, e);
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ExportNoEmp_Click(object sender, EventArgs e)
        {
            try
            {
                // Row 0 holds the three headers and item i goes to row i+1, so the sheet has
                // Count+1 rows.
                HSSFWorkbook workbook = new HSSFWorkbook();
                HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet();
                HSSFRow row1 = (HSSFRow)sheet.CreateRow(0);
                //运单号码
                row1.CreateCell(0).SetCellValue("运单号码");
                //目的网点
                row1.CreateCell(1).SetCellValue("目的网点");
                //下车时间
                row1.CreateCell(2).SetCellValue("下车时间");
                if (wantedlist != null && wantedlist.Count > 0)
                {
                    for (int i = 0; i < wantedlist.Count; i++)
                    {
                        HSSFRow rowtemp1 = (HSSFRow)sheet.CreateRow(i+1);
                        rowtemp1.CreateCell(0).SetCellValue(wantedlist[i].WaybillNo);
                        rowtemp1.CreateCell(1).SetCellValue(wantedlist[i].DesOrgCode);
                        rowtemp1.CreateCell(2).SetCellValue(wantedlist[i].UnloadTime);
                    }

                    // The suggested name ends in a 14-digit timestamp from CoreTime.SystemTime,
                    // and the dialog's filter supplies the .xls extension.
                    saveFileDialog1.FileName = string.Format("通缉件数据导出{0}", CoreTime.SystemTime.ToString("yyyyMMddHHmmss"));
                    // The workbook is built before the dialog opens; cancelling simply discards it
                    // without a message.
                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        using (System.IO.FileStream fs = System.IO.File.Create(saveFileDialog1.FileName))
                        {
                            workbook.Write(fs);
                        }
                        CommonUI.ShowMessageBox("文件下载成功");
                    }
                }
                else
                {
                    CommonUI.ShowMessageBox("当前无数据可导出");
                }
               
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }
    }
}
