/*
 * Provides a second waybill entry point that returns true when isCheck is false and false for
 * every other input. It also holds a ScanLength enum of number lengths, and GetScanResultInfo,
 * which runs ScanCodeService over the locally stored third-party scan rules.
 */
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Utility;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.Mdm.Service
{
    public class WaybillCheckNew
    {
        /// <summary>
        /// 超大型条码验证
        /// </summary>
        /// <param name="barCode">单号</param>
        /// <param name="isCheck">是否验证单号</param>
        ///<param name="checkMateriel">只验证本网点物料</param>
        /// <param name="stationCode">本站编码</param>
        /// <param name="refMessage">单号不存在提示信息</param>
        /// <returns></returns>
        public bool IsNorrarelWaybillNo(string barCode, bool isCheck, bool checkMateriel, string stationCode, ref string refMessage)
        {
            if (!isCheck)
            {
                return true;
            }

            var barLength = barCode.Length;
            switch (barLength)
            {
                case (int)WaybillCheckNew.ScanLength.ScanLength10: break;
                case (int)WaybillCheckNew.ScanLength.ScanLength12: break;
                case (int)WaybillCheckNew.ScanLength.ScanLength15: break;
            }
            return false;
        }

        /// <summary>
        /// Each member's value equals the character count it names, so (int)ScanLength.ScanLength12
        /// is 12; EnumDescription holds the label for that length.
        /// </summary>
        public enum ScanLength
        {
            /// <summary>
            /// 18位长度
            /// </summary>
            [EnumDescription("18位长度")]
            ScanLength18 = 18,

            /// <summary>
            /// 15位长度
            /// </summary>
            [EnumDescription("15位长度")]
            ScanLength15 = 15,

            /// <summary>
            /// 12位长度
            /// </summary>
            [EnumDescription("12位长度")]
            ScanLength12 = 12,

            /// <summary>
            /// 10位长度
            /// </summary>
            [EnumDescription("10位长度")]
            ScanLength10 = 10

        }

        /// <summary>
        /// 返回扫描码的结果
        /// </summary>
        /// <param name="barCode"></param>
        /// <returns></returns>
        public ScanResultInfo GetScanResultInfo(string barCode)
        {
            // Works like WaybillCheck.GetScanResultInfo: the rule list is fetched again on every
            // call and no result is cached.
            ScanCodeService scanService = new ScanCodeService();
            var thirds = CommonDataService.FindThirdScanRule();
            return scanService.CheckCode(barCode, thirds);

        }

    }
}
