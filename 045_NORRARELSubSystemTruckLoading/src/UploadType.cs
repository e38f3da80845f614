namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// 上车数据上传状态（与 UploadStatus 同值）
    /// </summary>
    public enum UploadType
    {
        UNUPLOAD = 1,
        SUCCESS = 2,
        FAIL = 4
    }

    /// <summary>
    /// 本视图的操作类型
    /// </summary>
    public static class OperTypes
    {
        public static class 出港上车扫描
        {
            public const int OperationCode = 131;
        }
    }
}
