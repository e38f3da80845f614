/*
 * Two customer type codes, EN and SK, held in assignable static fields.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class CustomerType
    {
        public static string EN = "EN";
        public static string SK = "SK";
    }
}
