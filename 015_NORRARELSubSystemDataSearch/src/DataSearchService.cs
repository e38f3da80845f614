/*
 * The waybill lookups behind DataSearchBiz: the route history and the summary of one waybill,
 * posted as JSON to the search service ("baseURLForSearch").
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DataSearch
{
    public static class DataSearchService
    {
        private static string BaseUrl => ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;

        //走件查询列表
        public static BodyResponse<List<object>> SearchProcess(string waybillNo)
        {
            return NetHelper.SendJsonDataForSearch<BodyResponse<List<object>>>(BaseUrl + "/track/process", new { waybillNo });
        }

        //走件摘要信息
        public static BodyResponse<DigestInfo> SearchDigestInfo(string waybillNo)
        {
            return NetHelper.SendJsonDataForSearch<BodyResponse<DigestInfo>>(BaseUrl + "/track/digest", new { waybillNo });
        }
    }
}
