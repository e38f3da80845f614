/*
 * Stores customer master data in the local database and reads it back. Store replaces each
 * incoming customer by Id within one transaction, and FindCustomerByCode looks up a single
 * customer by code. FindAllCustomer lists only VALID rows, while FindCustomerCount counts all
 * rows. Read errors are logged and become null, an empty list or 0; Store passes its exceptions
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using NORRAREL.SubSystem.Mdm.Contract;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 客户数据访问
    /// </summary>
    public class CustomerDao: ICustomerDao
    {
        /// <summary>
        ///  保存客户数据
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<CustomerInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Deleting stored rows with the batch's Ids before inserting lets a resend of
                    // the same customer replace it instead of clashing. Customers outside the
                    // batch are left untouched.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<CustomerInfo>().In(ids).ExecuteCommand();
                    db.Insertable<CustomerInfo>(list).ExecuteCommand();
                };
                // A rollback inside UseTran shows up as IsSuccess false and a return of 0. On
                // success the number of customers handed in is returned.
                if (db.Ado.UseTran(action).IsSuccess)
                {
                    return list.Count;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据code查询客户数据
        /// </summary>
        /// <param name="cusCode">客户编码</param>
        public CustomerInfo FindCustomerByCode(string cusCode)
        {
            try
            {
                // Returns null when no customer has the code. If several do, Single fails, the
                // error is logged below and null is returned as well.
                return SqlSugarClientFactory.DB.Queryable<CustomerInfo>().Where(p => p.Code == cusCode).Single();
            }
            catch (Exception ex)
            {
                Logger.Write("根据code查询客户信息失败:" + ex);
            }
            return null;
        }
        /// <summary>
        /// 查询所有客户数据
        /// </summary>
        public IList<CustomerInfo> FindAllCustomer()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<CustomerInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询客户信息失败:" + ex);
            }
            return new List<CustomerInfo>();
        }
        /// <summary>
        /// 查询客户数据数量
        /// </summary>
        public int FindCustomerCount()
        {
            int count = 0;
            try
            {
                // Loads and counts every row, non-VALID ones included, so the result can exceed
                // the length of FindAllCustomer's list.
                count = SqlSugarClientFactory.DB.Queryable<CustomerInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询客户数量失败:" + ex);
            }
            return count;
        }

       
    }
}
