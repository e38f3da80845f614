/*
 * Gathers shared client pieces: fixed values in AppConst, a lazily built single instance per type,
 * a result object that carries a success flag, error code, message and payload together, and a
 * feedback address held in a static property. Nothing here depends on call order except the
 * singleton, which is built on first request.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class AppConst
    {
        /// <summary>
        /// 接口请求超时（秒）
        /// </summary>
        public const int ReqTimeOutSeconds = 30;

        /// <summary>
        /// 失败重试次数
        /// </summary>
        public const int MaxRetryCount = 3;

        /// <summary>
        /// 每批记录数
        /// </summary>
        public const int GroupRecordCount = 100;

        /// <summary>
        /// 缓存时长
        /// </summary>
        public const int CacheMinute = 300;

        /// <summary>
        /// 操作数据库
        /// </summary>
        public const string SubSystemOPDB = "SubSystemOP.db";

        /// <summary>
        /// 启用
        /// </summary>
        public const int Enabled = 1;

        /// <summary>
        /// 失败标志
        /// </summary>
        public const int Fail = 0;

        /// <summary>
        /// 设备类型：电脑
        /// </summary>
        public const string DeviceType = "PC";

        /// <summary>
        /// 表格勾选列
        /// </summary>
        public const string CheckState = "CheckState";

        public const string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// HH is the 24-hour clock, so three in the afternoon prints hour 15.
        /// </summary>
        public const string DateFormatLong = "yyyy-MM-dd HH:mm:ss";

        public const string GlobalUploadError = "上传失败，请稍后重试";

        /// <summary>
        /// 升级程序的版本文件
        /// </summary>
        public const string UpdateXml = "update.xml";
    }

    /// <summary>
    /// 简单单例
    /// </summary>
    public class EasySington<T> where T : class, new()
    {
        /// <summary>
        /// In its default mode, Lazy&lt;T&gt; builds at most one T even under concurrent first
        /// calls, and only on the first GetInstance. Each T used gets its own static field, and T
        /// needs a public parameterless constructor.
        /// </summary>
        private static readonly Lazy<T> _instance = new Lazy<T>(() => new T());

        public static T GetInstance()
        {
            return _instance.Value;
        }
    }

    /// <summary>
    /// 执行结果
    /// </summary>
    public class ExecuteResult<T>
    {
        public bool IsOK { get; set; }

        public int ErrorCode { get; set; }

        public string Message { get; set; }

        public T ReturnObject { get; set; }

        /// <summary>
        /// Leaves ErrorCode at 0 and Message null.
        /// </summary>
        public static ExecuteResult<T> CreateSuccessResult(T returnObject)
        {
            return new ExecuteResult<T> { IsOK = true, ReturnObject = returnObject };
        }

        /// <summary>
        /// ReturnObject is not cleared here, so a result that held a payload keeps it after
        /// failing. When no code is given, the error code is -1.
        /// </summary>
        public void SetFail(string message, int errorCode = -1)
        {
            IsOK = false;
            Message = message;
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Overwrites the payload as well, so a failure can still hand data back.
        /// </summary>
        public void SetFail(string message, int errorCode, T returnObject)
        {
            SetFail(message, errorCode);
            ReturnObject = returnObject;
        }
    }

    /// <summary>
    /// 问题反馈
    /// </summary>
    public static class SystemProblem
    {
        /// <summary>
        /// 问题反馈地址
        /// </summary>
        public static string Address { get; set; }
    }
}
