/*
 * The data of the work-site save reply (/appManager/pc/opPlatform/save); FrmBaseSetting reads only
 * the reply's success flag and message, so it carries no fields of its own.
 */
namespace NORRAREL.SubSystem.BaseSetting
{
    public class OperationSiteResponse
    {
    }
}
