/*
 * Pager strip under the record grids: first, previous, next and last page, the page size and a
 * line with the page and record counts. A page change raises myPagerEvents with the new page and
 * size; the form loads that page and hands the counts back through RefreshPager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Common.UserControl
{
    /// <summary>
    /// 分页控件
    /// </summary>
    public class UcPager : System.Windows.Forms.UserControl
    {
        private readonly Label lblInfo = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly ComboBox cboPageSize = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };
        private long m_CurrentPage = 1;
        private long m_PageSize = 20;
        private long m_PageCount = 1;

        /// <summary>
        /// 翻页事件：当前页，每页条数
        /// </summary>
        public event Action<long, long> myPagerEvents;

        public UcPager()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.Add(NewButton("首页", () => 1));
            panel.Controls.Add(NewButton("上一页", () => m_CurrentPage - 1));
            panel.Controls.Add(NewButton("下一页", () => m_CurrentPage + 1));
            panel.Controls.Add(NewButton("末页", () => m_PageCount));
            cboPageSize.Items.AddRange(new object[] { 20L, 50L, 100L });
            cboPageSize.SelectedItem = m_PageSize;
            cboPageSize.SelectionChangeCommitted += (s, e) => { m_PageSize = (long)cboPageSize.SelectedItem; GoTo(1); };
            panel.Controls.Add(cboPageSize);
            panel.Controls.Add(lblInfo);
            Controls.Add(panel);
            Size = new Size(780, 25);
        }

        private Button NewButton(string text, Func<long> page)
        {
            var button = new Button { Text = text, AutoSize = true, Height = 23 };
            button.Click += (s, e) => GoTo(page());
            return button;
        }

        private void GoTo(long page)
        {
            m_CurrentPage = Math.Max(1, Math.Min(page, m_PageCount));
            myPagerEvents?.Invoke(m_CurrentPage, m_PageSize);
        }

        /// <summary>
        /// 刷新分页信息
        /// </summary>
        public void RefreshPager(long pageSize, long total, long currentPage)
        {
            m_PageSize = pageSize > 0 ? pageSize : m_PageSize;
            m_PageCount = Math.Max(1, (total + m_PageSize - 1) / m_PageSize);
            m_CurrentPage = Math.Max(1, Math.Min(currentPage, m_PageCount));
            // The box shows the size it is handed, one outside its list too.
            if (!cboPageSize.Items.Contains(m_PageSize))
            {
                cboPageSize.Items.Add(m_PageSize);
            }
            cboPageSize.SelectedItem = m_PageSize;
            lblInfo.Text = string.Format("第{0}/{1}页  共{2}条", m_CurrentPage, m_PageCount, total);
        }
    }
}
