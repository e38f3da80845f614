using System;

namespace NORRAREL.SubSystem.Upload.Servers
{
    /// <summary>
    /// 上传接口
    /// </summary>
    public interface IUploader
    {
        /// <summary>
        /// 上传的优先级
        /// </summary>
        int UploadIndex { get; set; }
        /// <summary>
        /// 已经初始化?
        /// </summary>
        bool Inited { get; }
        /// <summary>
        /// 是否正在运行
        /// </summary>
        bool IsRunning { get; }
        /// <summary>
        /// 开始
        /// </summary>
        void Start(Action action);

        /// <summary>
        /// 数据采集上传线程自动处理
        /// </summary>
        void AutoStart();

        /// <summary>
        /// 停止
        /// </summary>
        void Stop();
    }
}
