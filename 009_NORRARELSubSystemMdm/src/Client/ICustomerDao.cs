/*
 * Stores customer records as a batch and reads them back, either one by code or the full list.
 */
#region 命名空间
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface ICustomerDao
    {
        long Store(List<CustomerInfo> obj);

        CustomerInfo FindCustomerByCode(string userCode);

        IList<CustomerInfo> FindAllCustomer();
    }
}
