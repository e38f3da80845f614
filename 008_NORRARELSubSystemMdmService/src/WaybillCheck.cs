/*
 * Decides whether a shipment number is genuine. It first checks the number against configured
 * special-bill rules. Numbers that match a rule are verified by format: a YT prefix goes through
 * decryption, an 18-digit number must decode to a known station, and a 12-digit number starting
 * with 8 must pass a check digit. Numbers that match no special-bill rule are accepted only if
 * bulk-material configuration lists them. When isCheck is false, every number is accepted.
 */
using System;
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.Mdm.Service
{
    public class WaybillCheck
    {
        /// <summary>
        /// Each read builds a new instance, and the class keeps no fields, so no state is shared
        /// between callers.
        /// </summary>
        public static WaybillCheck Instance
        {
            get
            {
                return new WaybillCheck();
            }
        }

        /// <summary>
        /// 功能描述: 是否符合运单15或者18规则
        /// </summary>
        public bool IsNorrarelWaybillNo(string waybillNo, bool isCheck)
        {
            // When isCheck is false, this returns true and the nested isCheck test below is
            // skipped, so the method returns true at the end.
            bool flag = SpecialBillNotCheck(waybillNo, isCheck);
            if (flag)
            {
                if (isCheck)
                {
                    ScanResultInfo scanResult = GetScanResultInfo(waybillNo);
                    // A scan configuration that is found but has no third-party rule id rejects
                    // the number.
                    if (scanResult !=  null && string.IsNullOrEmpty(scanResult.ThirdRuleId))
                    {
                        return false;
                    }
                    //取运单解密规则
                    IList<EncryptRuleInfo> encryptRuleInfoList = CommonDataService.FindEncryptRule();
                    string key = string.Empty;
                    if (encryptRuleInfoList != null && encryptRuleInfoList.Count > 0)
                    {
                        foreach (EncryptRuleInfo encryptRuleInfo in encryptRuleInfoList)
                        {
                            // The loop does not stop at the first match, so when several rules
                            // share an EncryptId, the last one's key is used.
                            if (scanResult != null && encryptRuleInfo.EncryptId == scanResult.EncryptId)
                            {
                                key = encryptRuleInfo.EncryptKey;
                            }
                        }
                    }

                    // The YT check gets the key even when it is empty. An empty key is rejected
                    // only on the 18-digit path.
                    if (waybillNo.StartsWith("YT"))
                    {
                        return DecodeUtil.checkYtWaybill(waybillNo, key);
                    }
                    else if (waybillNo.Length == 18 && !waybillNo.StartsWith("YT"))
                    {
                        if (string.IsNullOrEmpty(key))
                        {
                            return false;
                        }
                        string stationCode = DecodeUtil.DecodeEighteen(waybillNo, key);//解密出邮编
                        if (IsNorrarelStationByCode(stationCode))
                        {
                            return true;
                        }

                        return false;
                    }
                    else if (waybillNo.Length == 12 && waybillNo.StartsWith("8"))
                    {
                        // The number must parse as a long, or it is rejected. The computed digit is
                        // compared with the last character; for example, 800000000005 passes only
                        // if EncryptNORRAREL returns 5.
                        long waybillNumber;
                        if (long.TryParse(waybillNo, out waybillNumber)
                                && DecodeUtil.EncryptNORRAREL(waybillNumber).ToString()
                                == waybillNo.Substring(waybillNo.Length - 1, 1))
                        {
                            return true;
                        }

                        return false;

                    }
                }

                // Special-bill numbers of any other length or prefix are accepted without further
                // checks.
                return true;
            }
            else
            {
                bool flag2 = BigNumBarCode(waybillNo, isCheck);
                return flag2;
            }
        }

        public bool IsNorrarelStationByCode(string stationCode)
        {
            // A station counts as valid exactly when the org lookup returns a non-empty name.
            string orgName = OrgDataService.FindOrgName(stationCode);
            if (!string.IsNullOrEmpty(orgName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 功能描述: 判断是否是特殊的运单规则
        /// </summary>
        public bool SpecialBillNotCheck(string waybillNo, bool isCheck)
        {
            if (isCheck)
            {
                //取特殊运单规则
                IList<SpecialBillInfo> specialBillInfoList = CommonDataService.FindSpecialBill();
                if (specialBillInfoList != null && specialBillInfoList.Count > 0)
                {
                    foreach (SpecialBillInfo specialBillInfo in specialBillInfoList)
                    {
                        // A rule matches when the length equals WaybillLength and the number
                        // starts with Prefix. The first match returns.
                        if (waybillNo.Length == specialBillInfo.WaybillLength && waybillNo.StartsWith(specialBillInfo.Prefix))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 功能描述:是否是大物料
        /// </summary>
        public bool BigNumBarCode(string waybillNo, bool isCheck)
        {
            if (isCheck)
            {
                //取大物料的条码配置
                IList<BigMaterialInfo> bigMaterialInfoList = CommonDataService.FindBigMaterial(waybillNo);
                // Any non-empty configuration list returned for this number is enough; its
                // contents are not examined.
                if (bigMaterialInfoList != null && bigMaterialInfoList.Count > 0)
                {
                    return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 功能描述: 取条码配置
        /// </summary>
        public ScanResultInfo GetScanResultInfo(string barCode)
        {
            ScanCodeService codeService = new ScanCodeService();
            //取配置的条码
            IList<ThirdScanRuleInfo> thirdScanRuleInfo = CommonDataService.FindThirdScanRule();
            ScanResultInfo scanResultInfo = codeService.CheckCode(barCode, thirdScanRuleInfo);

            return scanResultInfo;
        }

    }
}
