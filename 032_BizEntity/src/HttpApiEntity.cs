/*
 * Defines the reply the tracking server sends back and the request bodies the station uploads: a
 * reply nests Return_Common, its Return_Common_Data and an operation record in that order, while
 * uploads carry image details or a monitor status with one entry per camera. The reply types use
 * public fields and build their log text by chaining each level's ToString.
 */
using System.Collections.Generic;

namespace BizEntity
{
    /// <summary>
    /// 海康相机上传信息
    /// </summary>
    public class HttpApiEntity
    {
    }

    #region
    #region Returndata
    /// <summary>
    /// respcode is spelled with a lower-case c here, unlike respCode in Regular_Return_Data, so the
    /// two types do not share that field name.
    /// </summary>
    public class Return_Common
    {
        /// <summary>
        /// 响应码
        /// </summary>
        public string respcode;

        /// <summary>
        /// 响应消息
        /// </summary>
        public string respMessage;

        /// <summary>
        /// 返回数据
        /// </summary>
        public Return_Common_Data data;

        public override string ToString()
        {
            // Passes data to the format as is, so a data that was never assigned (null as a
            // reference field) shows as empty text.
            return string.Format("respcode:{0},respMessage:{1},data:{2}", respcode, respMessage, data);
        }
    }

    /// <summary>
    /// serverTime is kept as text exactly as received; nothing here parses it.
    /// </summary>
    public class Return_Common_Data
    {
        /// <summary>
        /// 服务器时间
        /// </summary>
        public string serverTime;

        /// <summary>
        /// 操作记录详情（服务端保存操作记录成功后返回）
        /// </summary>
        public Return_Common_OpRecord_Data opRecord;
               
        public override string ToString()
        {
            // Same pattern one level down: a null opRecord shows as empty text, so logging a
            // Return_Common works with any level missing.
            return string.Format("serverTime:{0},opRecord:{1}", serverTime, opRecord);
        }
    }

    public class Return_Common_OpRecord_Data
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public string soundsFloor;

        /// <summary>
        /// 运单号
        /// </summary>
        public string waybillNo;

        /// <summary>
        /// 下级单位代码
        /// </summary>
        public string nextOrgCode;

        /// <summary>
        /// PDA标记
        /// </summary>
        public string PDA_NO;

        public override string ToString()
        {
            // Only soundsFloor and waybillNo reach the log text while nextOrgCode and PDA_NO are
            // left out, e.g. soundsFloor 3 and waybillNo 123 give soundsFloor:3,waybillNo:123.
            return string.Format("soundsFloor:{0},waybillNo:{1}", soundsFloor, waybillNo);
        }
    }
    #endregion Return
    #region requestdata
    /// <summary>
    /// 相机图片上传信息
    /// </summary>
    public class ImageUploadInfo
    {
        /// <summary>
        /// 图片上传路径信息
        /// </summary>
        public string UploadFilePath { get; set; }

        /// <summary>
        /// 图片保存名称
        /// </summary>
        public string UploadFileName { get; set; }

        /// <summary>
        /// 参数详情
        /// </summary>
        public ImageUploadParam UploadParam { get; set; }
    }
    /// <summary>
    /// 相机图片上传参数信息
    /// </summary>
    public class ImageUploadParam
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string waybillNo { get; set; }

        /// <summary>
        /// 客户端mac地址
        /// </summary>
        public string clientMac { get; set; }
    }

    /// <summary>
    /// 监控状态上传
    /// </summary>
    public class MonitorInfo
    {
        /// <summary>
        /// DWS设备ip地址
        /// </summary>
        public string dwsInfo { get; set; }

        /// <summary>
        /// 当前设备称重数据
        /// </summary>
        public string weightStatus { get; set; }

        /// <summary>
        /// 设备类型1称重，2体积，3全景体积，默认为1
        /// </summary>
        public string deviceType { get; set; }

        /// <summary>
        /// 保留字段1
        /// </summary>
        public string extend1 { get; set; }

        /// <summary>
        /// 保留字段2
        /// </summary>
        public string extend2 { get; set; }

        /// <summary>
        /// 保留字段3
        /// </summary>
        public string extend3 { get; set; }

        /// <summary>
        /// 相机状态
        /// </summary>
        public List<CameInfo> camList { get; set; }
    }

    /// <summary>
    /// 相机信息
    /// </summary>
    public class CameInfo
    {
        /// <summary>
        /// 相机mac地址
        /// </summary>
        public string camMac { get; set; }

        /// <summary>
        /// 相机序列号
        /// </summary>
        public string camNo { get; set; }

        /// <summary>
        /// 相机状态
        /// </summary>
        public string camStatus { get; set; }

        /// <summary>
        /// 相机类型0工业相机，1smart相机，2全景体积相机
        /// </summary>
        public string camMode { get; set; }

        /// <summary>
        /// 扩展字段1
        /// </summary>
        public string extend1 { get; set; }

        /// <summary>
        /// 扩展字段2
        /// </summary>
        public string extend2 { get; set; }

        /// <summary>
        /// 扩展字段3
        /// </summary>
        public string extend3 { get; set; }
    }


    /// <summary>
    /// 下车扫描实体
    /// </summary>
    public class Outbound_GetOffEntity
    {
    }
    #endregion requstdata
    #endregion
}
