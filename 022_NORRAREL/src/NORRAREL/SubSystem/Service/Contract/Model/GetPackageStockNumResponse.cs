/*
 * Response body whose JSON key totalNum is read into Total as a long.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class GetPackageStockNumResponse
    {
        /// <summary>
        /// 总条数
        /// </summary>
        [Newtonsoft.Json.JsonProperty("totalNum")]
        public long Total { get; set; }
    }
}
