/*
 * Response carrying version records of type T; the list stays null until set.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 获取终端版本信息响应类
    /// </summary>
    public class VersionResponse<T>
    {
        public List<T> VersionRecords { get; set; }
    }
}
