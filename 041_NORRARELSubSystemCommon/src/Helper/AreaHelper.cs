/*
 * Declares process-wide static state for AreaHelper, shared by every caller: a reassignable list
 * of area records and a text field that is fixed once the type is initialized.
 */
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NORRAREL.SubSystem.Model.Common;
using System.Web;
using NORRAREL.SubSystem.Service.Contract;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Common.Helper
{
    public partial class AreaHelper
    {
        /// <summary>
        /// 所有
        /// </summary>
        private static List<AreaInfo> AllAreaList;
        /// <summary>
        /// Because this is static readonly, it can be assigned only while the type is being
        /// initialized, and afterwards it stays the same for the life of the process.
        /// </summary>
        private static readonly string AreaString;
      
    }
}
