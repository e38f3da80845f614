/*
 * Uploads the local rows of one kind (table of T in SubSystemOP.db) in batches: rows waiting
 * (UploadStatus 1) and rows that failed (4) in the date range before this run began. Each batch
 * goes through UploaderHelper to the kind's path; the ids in the reply's success list are marked
 * uploaded (2), the others failed (4), with the upload time and the server's message. The counters
 * and status text of the grid row follow each batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using SqlSugar;

namespace NORRAREL.SubSystem.Upload.Servers
{
    /// <summary>
    /// Base of the per-kind uploaders. A derived constructor calls Init to set ActionUrl and the
    /// batch size, and implements BuildUploadData to wrap a batch in the body its path expects.
    /// InitDate must run before DoUpload, because it sets the date range and the run time that the
    /// queries use.
    /// </summary>
    public abstract class GenericUpLoader<T> : BaseUploader where T : UploadBaseInfo, new()
    {
        /// <summary>
        /// These are the values stored in the UploadStatus column. Where filters on them, and
        /// SetStatus writes them back.
        /// </summary>
        protected const int Pending = 1, Uploaded = 2, Failed = 4;
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        protected readonly GenericSqlSugarClient<T> DbClient = new GenericSqlSugarClient<T>("SubSystemOP.db");

        protected UploadOptions Options { get; } = new UploadOptions();

        /// <summary>
        /// Applies the derived class's settings to Options and marks the uploader as initialised.
        /// </summary>
        protected void Init(Action<UploadOptions> config)
        {
            config(Options);
            Inited = true;
        }

        protected abstract object BuildUploadData(IList<T> batchList);

        /// <summary>
        /// 根据返回码把失败的记录也当作成功
        /// </summary>
        protected virtual void AsloSuccessResult(string code, BatchResult result)
        {
        }

        /// <summary>
        /// 设置上传状态
        /// </summary>
        protected virtual void SetStatus(T row, int status)
        {
            ((UpLoadInfoBase)(UploadBaseInfo)row).UploadStatus = status;
        }

        /// <summary>
        /// The columns an upload writes back: o => (o.UploadStatus, o.UploadTime, o.UploadResult), built
        /// by name since UploadStatus is declared by the kinds of T.
        /// </summary>
        private static readonly Expression<Func<T, object>> UploadColumns = BuildStatusColumns();

        /// <summary>
        /// Builds o =&gt; new Tuple&lt;object, object, object&gt;((object)o.UploadStatus,
        /// (object)o.UploadTime, (object)o.UploadResult), so UpdateColumns writes only these three
        /// columns. If T lacks any of these properties, Expression.Property throws while the static
        /// field is initialised.
        /// </summary>
        private static Expression<Func<T, object>> BuildStatusColumns()
        {
            var o = Expression.Parameter(typeof(T), "o");
            var columns = new[] { "UploadStatus", "UploadTime", "UploadResult" }
                .Select(name => (Expression)Expression.Convert(Expression.Property(o, name), typeof(object))).ToArray();
            return Expression.Lambda<Func<T, object>>(Expression.New(typeof(Tuple<object, object, object>).GetConstructors()[0], columns), o);
        }

        /// <summary>
        /// The column of a property, as the entity maps it (SugarColumn).
        /// </summary>
        private static string Column(string property) =>
            "\"" + (typeof(T).GetProperty(property)?.GetCustomAttribute<SugarColumnAttribute>()?.ColumnName ?? property) + "\"";

        /// <summary>
        /// Each name is quoted for SQL. If a property's SugarColumn gives ColumnName
        /// "upload_status", the result is "\"upload_status\""; without the attribute it is the
        /// property name itself.
        /// </summary>
        private static readonly string StatusColumn = Column("UploadStatus"), CreatedColumn = Column("CreateTime"), UploadTimeColumn = Column("UploadTime");

        /// <summary>
        /// Pending rows are selected by status alone. Failed rows must also have CreateTime in
        /// [start, end). With beforeRun, failed rows also need an empty UploadTime or one earlier
        /// than this run, so rows that fail during the run are not picked up again. The dates are
        /// compared as "yyyy-MM-dd HH:mm:ss" text, whose character order matches time order.
        /// SqlWhereStr, when set, is ANDed in its own parentheses.
        /// </summary>
        private string Where(bool failed, bool beforeRun)
        {
            string sql = failed
                ? StatusColumn + " = @failed AND " + CreatedColumn + " >= @start AND " + CreatedColumn + " < @end" + (beforeRun ? " AND (" + UploadTimeColumn + " IS NULL OR " + UploadTimeColumn + " < @run)" : "")
                : StatusColumn + " = @pending";
            return string.IsNullOrWhiteSpace(Options.SqlWhereStr) ? sql : "(" + sql + ") AND (" + Options.SqlWhereStr + ")";
        }

        /// <summary>
        /// A new parameter object is built on each read, so it always carries the current Options
        /// dates and ActionTime.
        /// </summary>
        private object Parameters => new
        {
            pending = Pending,
            failed = Failed,
            start = Options.StartTime.ToString(TimeFormat),
            end = Options.EndTime.ToString(TimeFormat),
            run = ActionTime.ToString(TimeFormat)
        };

        /// <summary>
        /// Counts use beforeRun false, so HisFailNo also includes rows that failed earlier in this
        /// run.
        /// </summary>
        private int Count(bool failed) => DbClient.Client.Queryable<T>().WhereIF(true, Where(failed, false), Parameters).Count();

        public override BaseUploader InitDate(DateTime startTime, DateTime endTime)
        {
            ActionTime = DateTime.Now;
            Options.StartTime = startTime;
            Options.EndTime = endTime;
            UnUploadTotal = Count(false);
            HisFailNo = Count(true);
            UploadedNo = ErrorNo = 0;
            Status = (UnUploadTotal + HisFailNo) != 0 ? "等待上传" : "已无需要上传的数据";
            return this;
        }

        /// <summary>
        /// 待上传的记录：等待上传的，和本次之前在日期范围内失败的
        /// </summary>
        protected List<T> FindUploadRows()
        {
            // Waiting rows come first, then earlier failures. The status values differ, so no row
            // appears in both lists.
            var waiting = DbClient.Client.Queryable<T>().WhereIF(true, Where(false, false), Parameters).ToList();
            var failed = DbClient.Client.Queryable<T>().WhereIF(true, Where(true, true), Parameters).ToList();
            return waiting.Concat(failed).ToList();
        }

        /// <summary>
        /// 分批
        /// </summary>
        protected virtual IEnumerable<IList<T>> Batches(List<T> rows)
        {
            // A size of at least 1 keeps the loop from stalling when PerUploadLength is zero or
            // negative. For example, 250 rows with size 100 give batches of 100, 100 and 50.
            int size = Math.Max(1, Options.PerUploadLength);
            for (int i = 0; i < rows.Count; i += size)
            {
                yield return rows.Skip(i).Take(size).ToList();
            }
        }

        protected override void DoUpload(Action action)
        {
            // The counts come from InitDate. When both are zero, the method returns without
            // changing Status or calling action.
            if (UnUploadTotal + HisFailNo <= 0)
            {
                return;
            }
            Status = "上传中......";
            // Batches is lazy, but FindUploadRows runs once, before the first batch, so rows added
            // later wait for the next run.
            foreach (var batch in Batches(FindUploadRows()))
            {
                // The running flag is checked before each batch. Stopping leaves unsent rows
                // untouched, yet Status still ends as 上传完成.
                if (!IsRunning)
                {
                    break;
                }
                var sent = batch.ToList();
                BodyResponse<BatchResult> response = null;
                try
                {
                    // If this throws, response stays null and every row of the batch is marked
                    // failed with AppConst.GlobalUploadError.
                    response = UploaderHelper.Upload(Options.ActionUrl, BuildUploadData(batch));
                }
                catch (Exception ex)
                {
                    // A container check that can't reach the server fails the batch as a failed upload does.
                    Logger.Write("上传数据发生异常:" + ex);
                }
                // An empty result stands in when there is no reply or no data, so the lookups
                // below need no null checks on result itself.
                var result = response?.Data ?? new BatchResult();
                if (response != null)
                {
                    // Runs only when a reply arrived. A derived kind can use it to move rows into
                    // SuccessList according to the reply code.
                    AsloSuccessResult(response.code, result);
                }
                // One timestamp is shared by every row of the batch.
                string now = CoreTime.GetSystemTime;
                foreach (var row in sent)
                {
                    // A row succeeds only if the reply came back and lists its Id in SuccessList,
                    // compared ignoring case.
                    bool ok = response != null && result.SuccessList != null && result.SuccessList.Contains(row.Id, StringComparer.OrdinalIgnoreCase);
                    string detail = null;
                    // A null Id is looked up as empty, because dictionary lookups reject a null
                    // key. A missing entry leaves detail null.
                    result.ErrorDetails?.TryGetValue(row.Id ?? "", out detail);
                    row.UploadTime = now;
                    // A failure message comes from the row's own error detail first, then the
                    // reply message, then the global upload error.
                    row.UploadResult = ok ? "上传成功" : detail ?? response?.message ?? AppConst.GlobalUploadError;
                    SetStatus(row, ok ? Uploaded : Failed);
                    // Each row is saved with its own update statement, touching only the three
                    // upload columns.
                    DbClient.Client.Updateable(row).UpdateColumns(UploadColumns).ExecuteCommand();
                    if (ok)
                    {
                        UploadedNo++;
                    }
                    else
                    {
                        ErrorNo++;
                    }
                }
                // The counts are re-read after every batch so the grid row follows the table.
                UnUploadTotal = Count(false);
                HisFailNo = Count(true);
                // The batch count is this batch, but the success and failure counts are running
                // totals. Two fully successful batches of 100 and 50 report 上传50条，成功150条 the
                // second time.
                SendMessage(string.Format("{0}：上传{1}条，成功{2}条，失败{3}条", TypeName, sent.Count, UploadedNo, ErrorNo));
                // The caller is notified after each batch and once more after Status is set at the
                // end.
                action?.Invoke();
            }
            Status = "上传完成";
            action?.Invoke();
        }

        public override IList<UploadBaseInfo> GetUnUploadDataSource(SearchOptions option)
        {
            // This runs the same query as an upload, then filters by exact waybill in memory and
            // keeps at most AppConst.GroupRecordCount rows.
            return FindUploadRows().Where(o => string.IsNullOrEmpty(option.WaybillNo) || o.WaybillNo == option.WaybillNo)
                .Take(AppConst.GroupRecordCount).ToList<UploadBaseInfo>();
        }
    }
}
