/*
 * Base types and wire shapes for uploading records. UploadBaseInfo makes its members virtual so
 * that a persisted model can override them and attach its own column and JSON attributes. Two
 * parallel branches then add the upload status, as int? in UpLoadInfoBase and as string in
 * UpLoadInfoStrBase, and each has a subclass that adds ContainerNo. UploadItemInfo is one row of
 * counts per business type; only its DataMember properties take part in data contract
 * serialization, so ItemType stays out. JUploadBaseRequest<T> wraps a payload of type T in a JSON
 * envelope with branch, device and user fields, while FileParameter carries raw file bytes.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 上传信息基础类
    /// </summary>
    public class UploadBaseInfo
    {
        /// <summary>
        /// 对象主键
        /// </summary>
        public virtual string Id { get; set; }

        /// <summary>
        /// 上传结果描述
        /// </summary>
        public virtual string UploadResult { get; set; }

        /// <summary>
        /// 上次上传时间
        /// </summary>
        public virtual string UploadTime { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public virtual string CreateTime { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public virtual string WaybillNo { get; set; }

        /// <summary>
        /// 创建用户姓名
        /// </summary>
        public virtual string CreateUserName { get; set; }
    }

    /// <summary>
    /// 上传信息基础类
    /// </summary>
    public class UpLoadInfoBase : UploadBaseInfo
    {
        /// <summary>
        /// 上传状态
        /// </summary>
        public virtual int? UploadStatus { get; set; }
    }

    /// <summary>
    /// 上传信息包含箱号的基础类
    /// </summary>
    public class UpLoadContainerInfoBase : UpLoadInfoBase
    {
        /// <summary>
        /// 封签号
        /// </summary>
        public string ContainerNo { get; set; }
    }


    /// <summary>
    /// 上传信息基础类
    /// </summary>
    public class UpLoadInfoStrBase : UploadBaseInfo
    {
        /// <summary>
        /// 上传状态
        /// </summary>
        public virtual string UploadStatus { get; set; }
    }

    /// <summary>
    /// 上传信息包含箱号的基础类
    /// </summary>
    public class UpLoadContainerInfoStrBase : UpLoadInfoStrBase
    {
        /// <summary>
        /// 封签号
        /// </summary>
        public string ContainerNo { get; set; }
    }

    /// <summary>
    /// 需要上传的业务项信息
    /// </summary>
    [DataContract()]
    public class UploadItemInfo
    {
        /// <summary>
        /// 业务类型名称,发车等
        /// </summary>
        [DataMember(Name = "TableName")]
        [System.ComponentModel.DisplayName("业务类型")]
        public string TableName { get; set; }

        /// <summary>
        /// 未上传数
        /// </summary>
        [DataMember(Name = "Count")]
        [System.ComponentModel.DisplayName("未上传")]
        public int Count { get; set; }

        /// <summary>
        /// UploadCount
        /// </summary>
        [DataMember(Name = "UploadCount")]
        [System.ComponentModel.DisplayName("上传成功")]
        public int UploadCount { get; set; }

        /// <summary>
        /// UploadErrorCount
        /// </summary>
        [DataMember(Name = "UploadErrorCount")]
        [System.ComponentModel.DisplayName("上传失败")]
        public int UploadErrorCount { get; set; }

        /// <summary>
        /// 业务对象类型
        /// </summary>
        public System.Type ItemType { get; set; }
    }

    /// <summary>
    /// 向开发API请求数据的基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class JUploadBaseRequest<T>
    {
        /// <summary>
        /// 上传文件的路径
        /// </summary>
        [JsonIgnore]
        public string UploadFilePath { get; set; }

        /// <summary>
        /// 请求数据
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [JsonProperty("verionCode")]
        public string VerionCode { get; set; }

        /// <summary>
        /// 版本名称
        /// </summary>
        [JsonProperty("verionName")]
        public string VerionName { get; set; }

        /// <summary>
        /// 签名
        /// </summary>
        [JsonProperty("sign")]
        public string Sign { get; set; }

        /// <summary>
        /// 网点编码
        /// </summary>
        [JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 网点名称
        /// </summary>
        [JsonProperty("orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// 设备编码
        /// </summary>
        [JsonProperty("deviceNo")]
        public string DeviceNo { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        [JsonProperty("userCode")]
        public string UserCode { get; set; }

        /// <summary>
        /// 操作人姓名
        /// </summary>
        [JsonProperty("userName")]
        public string UserName { get; set; }

        /// <summary>
        /// 错误内容
        /// </summary>
        [JsonProperty("errorContent")]
        public string ErrorContent { get; set; }

        /// <summary>
        /// 错误类型
        /// </summary>
        [JsonProperty("errorType")]
        public string ErrorType { get; set; }
    }

    /// <summary>
    /// 文件请求
    /// </summary>
    public class FileParameter
    {
        /// <summary>
        /// Shorthand for a file with neither a name nor a content type; both reach the
        /// three-argument constructor as null.
        /// </summary>
        public FileParameter(byte[] file) : this(file, null)
        {
        }

        /// <summary>
        /// Chains to the full constructor with a null content type, so new FileParameter(bytes,
        /// name) leaves ContentType null.
        /// </summary>
        public FileParameter(byte[] file, string filename) : this(file, filename, null)
        {
        }

        /// <summary>
        /// Stores the arguments without any check, so a null array or an empty name is accepted.
        /// The array is kept by reference, so later changes to the caller's bytes show through
        /// File.
        /// </summary>
        public FileParameter(byte[] file, string filename, string contenttype)
        {
            this.File = file;
            this.FileName = filename;
            this.ContentType = contenttype;
        }

        /// <summary>
        /// All three properties stay settable after construction, so any of them can be replaced
        /// after the object is built.
        /// </summary>
        public byte[] File { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
    }
    
    /// <summary>
    /// 上传日志请求类
    /// </summary>
    public class UploadLogRequest
    {
        /// <summary>
        /// Serialized under the key rdm; because Rdm is a plain int, an unset value is written as
        /// 0.
        /// </summary>
        [JsonProperty("rdm")]
        public int Rdm { get; set; }
    }
}
