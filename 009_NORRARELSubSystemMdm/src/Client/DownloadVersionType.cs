/*
 * Names three download version modes with the fixed values 0, 1 and 2. Split, the name the
 * download uses for lowering the stored version by one, is ReduceOne.
 */
namespace NORRAREL.SubSystem.Mdm.Client
{
    public enum DownloadVersionType
    {
        ReduceOne = 0,
        All = 1,
        Normal = 2,
        Split = ReduceOne,
    }
}
