/*
 * Keeps one process-wide store that maps a material type to its own code/name dictionary. Callers
 * load the whole map with SetMaterialSource, set MaterialType, then call GetMaterialData to read
 * that type's entries.
 */
using System.Collections.Generic;
using System.Linq;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 支付宝物料数据服务类
    /// </summary>
    public class AliPayMaterialDataService
    {
        #region 单例模式
        private static readonly object locker;
        private static AliPayMaterialDataService _instance;
        /// <summary>
        /// The outer key is the material type and the inner dictionary holds that type's entries.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _dataSources;

        static AliPayMaterialDataService()
        {
            locker = new object();
        }

        /// <summary>
        /// The private constructor forces use of Instance. It starts with an empty map, so
        /// GetMaterialData returns empty results until SetMaterialSource is called.
        /// </summary>
        private AliPayMaterialDataService()
        {
            _dataSources = new Dictionary<string, Dictionary<string, string>>();
        }

        public static AliPayMaterialDataService Instance
        {
            get
            {
                // The lock is taken only while no instance exists; the second null check stops a
                // thread that waited on the lock from creating a second instance.
                if (_instance == null)
                {
                    lock (locker)
                    {
                        if (_instance == null)
                        {
                            _instance = new AliPayMaterialDataService();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// 当前物料类型
        /// </summary>
        public string MaterialType
        {
            get;
            set;
        }

        /// <summary>
        /// 获得物料数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetMaterialData()
        {
            // When MaterialType is null or has no matching key, the method returns a new empty
            // dictionary.
            string type = MaterialType;
            if (!this._dataSources.Keys.Any(k=>type==k))
            {
                return new Dictionary<string, string>();
            }
            // The stored inner dictionary itself is returned, so changes a caller makes to it show
            // up in later reads.
            return this._dataSources[type];
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="datasource"></param>
        public void SetMaterialSource(Dictionary<string, Dictionary<string, string>> datasource)
        {
            // The caller's map is stored by reference and replaces every material type at once.
            this._dataSources = datasource;
        }
    }
}
