/*
 * Caches the full customer list and resolves a customer code to its name. FinCustomer loads from
 * the DAO only when the "Customer" entry is missing or empty, and the name lookup scans that
 * cached list.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;
namespace NORRAREL.SubSystem.Mdm.Client
{
    public class CustomerService
    {
        private static ICustomerDao customerDao;

        static CustomerService()
        {
            customerDao = new CustomerDao();
        }
        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <returns></returns>
        public static IList<CustomerInfo> FinCustomer()
        {
            IList<CustomerInfo> customerList = DataCache.GetData<IList<CustomerInfo>>("Customer");
            if (customerList != null && customerList.Count > 0)
            {
                return customerList;
            }
            // An empty result is still stored, but because empty counts as a miss it is fetched
            // again on the next call.
            customerList = customerDao.FindAllCustomer();
            DataCache.SetData("Customer", customerList);
            return customerList;
        }

        public static string FindSendCustomerNameByCode(string valueCustomerCode)
        {
            if (!string.IsNullOrEmpty(valueCustomerCode))
            {
                IList<CustomerInfo> customerList = FinCustomer();
                if (customerList != null && customerList.Count > 0)
                {
                    // The first exact Code match wins. Null is returned for an empty code, an
                    // empty list or no match.
                    var list = customerList.FirstOrDefault(p => p.Code == valueCustomerCode);
                    return list == null ? null : list.Name;
                }
            }
            return null;
        }
    }
}
