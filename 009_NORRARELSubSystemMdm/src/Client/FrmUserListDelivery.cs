/*
 * Delivery-employee picker: the senders of the signed-in user's station (UserDataService
 * .FindSenderUser), with FrmUserList's AutoCompleteCode and AutoCompleteName.
 */
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class FrmUserListDelivery : FrmCodeNameList
    {
        public FrmUserListDelivery() : base("选择收派员", new SendUserAutoCompleteGetData(AuthManager.AuthUserInfo.StationId), "Code", "员工编号", "Name", "员工姓名")
        {
        }

        public string AutoCompleteCode => (SelectedRow as EmployeeInfo)?.Code;

        public string AutoCompleteName => (SelectedRow as EmployeeInfo)?.Name;
    }
}
