/*
 * Wraps the two waybill lookups, route history and summary, so callers get either the service
 * response or null. Any exception thrown by DataSearchService is logged with its full text and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.SubSystem.DataSearch
{
    public class DataSearchBiz
    {
        //走件查询列表
        public BodyResponse<List<object>> SearchProcess(string waybillNo)
        {
            try
            {
                return DataSearchService.SearchProcess(waybillNo);
            }
            catch(Exception ex) 
            {
                NORRAREL.Framework.Core.Logger.Write("走件查询接口异常:" + ex);
                // A null result here means the lookup threw, so callers must check for null before
                // reading the response.
                return null;
            }
        }
        //走件摘要信息
        public BodyResponse<NORRAREL.SubSystem.Service.Contract.Model.DigestInfo> SearchDigestInfo(string waybillNo)
        {
            try
            {
                return DataSearchService.SearchDigestInfo(waybillNo);
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("走件摘要接口异常:" + ex);
                // Same rule as the route lookup: null signals a logged failure, not an empty
                // summary.
                return null;
            }
        }
    }
}
