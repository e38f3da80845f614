/*
 * What an uploader sends where: the batch path, the batch size, an extra SQL condition that picks
 * its rows from a table it shares with another kind, and the date range of the search.
 */
using System;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public class UploadOptions
    {
        public string ActionUrl { get; set; }

        public int PerUploadLength { get; set; } = 100;

        public string SqlWhereStr { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }
    }

    /// <summary>
    /// 未上传明细的查询条件，空单号查全部
    /// </summary>
    public class SearchOptions
    {
        public string WaybillNo { get; set; } = "";
    }

    public enum OpOrgType
    {
        BRANCH
    }
}
