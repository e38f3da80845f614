/*
 * The uploader of the kinds recorded per container (bag or truck): batches never mix containers,
 * and ContainerNo names the container of the batch being built, so a kind can first make sure the
 * server holds the container's own record (IsExistsContainerRecord) and else send one built from
 * the batch (BuildContainer).
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public abstract class GenericContainerUpLoader<T> : GenericUpLoader<T> where T : UpLoadContainerInfoBase, new()
    {
        /// <summary>
        /// 当前批次的容器号
        /// </summary>
        protected string ContainerNo { get; private set; }

        protected abstract T BuildContainer(T entity);

        protected abstract bool IsExistsContainerRecord();

        protected override IEnumerable<IList<T>> Batches(List<T> rows)
        {
            foreach (var container in rows.GroupBy(o => o.ContainerNo))
            {
                foreach (var batch in base.Batches(container.ToList()))
                {
                    ContainerNo = container.Key;
                    yield return batch;
                }
            }
        }
    }
}
