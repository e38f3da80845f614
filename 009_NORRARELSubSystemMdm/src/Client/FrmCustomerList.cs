/*
 * Customer picker over the downloaded customers.
 */
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class FrmCustomerList : FrmCodeNameList
    {
        /// <summary>
        /// Binds the grid's first column to CustomerInfo.Code and the second to Name, each with its
        /// own header text.
        /// </summary>
        public FrmCustomerList() : base("选择客户", new CustomerAutoCompleteGetData(), "Code", "客户编号", "Name", "客户名称")
        {
        }

        /// <summary>
        /// Null when no row is selected or the selected row is not a CustomerInfo; CustomerName
        /// follows the same rule.
        /// </summary>
        public string CustomerCode => (SelectedRow as CustomerInfo)?.Code;

        public string CustomerName => (SelectedRow as CustomerInfo)?.Name;
    }
}
