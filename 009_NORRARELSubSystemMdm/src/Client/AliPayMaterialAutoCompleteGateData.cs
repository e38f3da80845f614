/*
 * Feeds an autocomplete with packaging materials taken from AliPayMaterialDataService as an
 * id-to-name dictionary. Every list it builds starts with a 请选择 placeholder entry, and keyword
 * lookups rebuild the list from the service on each call before filtering.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 支付宝物料的自动完成
    /// </summary>
    public class AliPayMaterialAutoCompleteGateData : IAutoCompleteGetData
    {
        private IList<NORRAREL.SubSystem.Mdm.Contract.AliPayMaterial> dataSource;

        public AliPayMaterialAutoCompleteGateData()
        {
            dataSource = new List<NORRAREL.SubSystem.Mdm.Contract.AliPayMaterial>();
        }

        /// <summary>
        /// 获取数据源根据关键字
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (string.IsNullOrWhiteSpace(keyValue))
            {
                return GetMaterialList();
            }
            // Matching ignores case and surrounding spaces: a keyword " AB " becomes "ab" and
            // matches a material id "AB12", or any name containing ab, checked against trimmed,
            // lowercased values.
            keyValue = keyValue.Trim().ToLower();
            dataSource = GetMaterialList();
            return dataSource.Where(m => (m.MaterName.Trim().ToLower().Contains(keyValue)) || (m.MaterId.Trim().ToLower().Contains(keyValue))).ToList();
        }

        public object GetDataSource()
        {
            return GetMaterialList();
        }


        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        private List<AliPayMaterial> GetMaterialList()
        {
            var dic = AliPayMaterialDataService.Instance.GetMaterialData();
            List<AliPayMaterial> result = new List<AliPayMaterial>()
            {
                new AliPayMaterial(){MaterId = "请选择",MaterName = "请选择"}
            };
            if (dic != null && dic.Keys.Count > 0)
            {
                // Each dictionary key becomes a MaterId and its value the MaterName, appended
                // after the placeholder, so index 0 of this list is always the placeholder.
                result.AddRange(dic.Keys.Select(key => new AliPayMaterial { MaterId = key, MaterName = dic[key] }));
            }
            return result;
        }
    }
}
