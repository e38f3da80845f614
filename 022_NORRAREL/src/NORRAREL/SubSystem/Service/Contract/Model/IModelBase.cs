using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 支持接口上传的数据对象应实现的接口
    /// </summary>
    public interface IModelBase
    {
        /// <summary>
        /// WaybillNo
        /// </summary>
        string WaybillNo { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// OrgCode
        /// </summary>
        string OrgCode { get; set; }

        /// <summary>
        /// ExpType
        /// </summary>
        string ExpType { get; set; }

        /// <summary>
        /// OpCode
        /// </summary>
        int? OpCode { get; set; }

        /// <summary>
        /// Memo
        /// </summary>
        string Memo { get; set; }
       
        /// <summary>
        /// Status
        /// </summary>
        string Status { get; set; }
    }
}
