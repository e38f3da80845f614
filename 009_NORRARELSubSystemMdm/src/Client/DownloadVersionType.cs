/*
 * Names four download version modes with the fixed values 0 to 3; Split lowers the stored
 * version by one before it is sent.
 */
namespace NORRAREL.SubSystem.Mdm.Client
{
    public enum DownloadVersionType
    {
        ReduceOne = 0,
        All = 1,
        Normal = 2,
        Split = 3,
    }
}
