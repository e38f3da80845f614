/*
 * Static, non-readonly strings, so any code can reassign EN or SK for the whole process.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class CustomerType
    {
        /// <summary>
        /// 英文对象
        /// </summary>
        public static string EN= "EN";
        /// <summary>
        /// 中文对象
        /// </summary>
        public static string SK = "SK";
    }
}
