/*
 * The uploader of the kinds whose upload status is kept as text ("1", "2", "4").
 */
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Upload.Servers
{
    public abstract class GenericStrUpLoader<T> : GenericUpLoader<T> where T : UpLoadInfoStrBase, new()
    {
        protected override void SetStatus(T row, int status)
        {
            row.UploadStatus = status.ToString();
        }
    }
}
