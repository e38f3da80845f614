/*
 * Creates one shared dictionary DAO when the class is first used, and does nothing else.
 */
using NORRAREL.SubSystem.Mdm.Contract;
namespace NORRAREL.SubSystem.Mdm.Client
{
    public class DataDicSerivce
    {
        private static readonly IDictDao dictDao;

        static DataDicSerivce()
        {
            dictDao = new DictDao();
        }
    }
}
