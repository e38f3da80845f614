/*
 * Declares an empty class whose only behavior comes from deriving from
 * EasySington<OpRecordPackageBiz>.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.PackageBillPrinter
{
    public class OpRecordPackageBiz:EasySington<OpRecordPackageBiz>
    {
    }
}
