/*
 * Carries the upload outcome for one package detail: its id, the numeric upload status listed on
 * that property, and the gateway's reply text.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class UploadPackageDetailReturn
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 上传状态：0，未上传	1，上传中	2，上传成功	3，上传失败
        /// </summary>
        public int UploadStatus { get; set; }

        /// <summary>
        /// 网关返回结果
        /// </summary>
        public string UploadResult { get; set; }
    }
}
