/*
 * Declares an empty public class with no members and no base type other than object.
 */
namespace NORRAREL.SubSystem.PackageBillPrinter
{
  public   class OpRecordPackageDao
    {
    }
}
