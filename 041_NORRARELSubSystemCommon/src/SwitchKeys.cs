/*
 * Names the switch keys of organisation business rules as string constants, so callers request a
 * rule by a compiler-checked name instead of a literal. Each value equals its member name except
 * KEY_EXP_ROUTE_ALERT_FLG_1. Any of these can be set as CheckBoxBindProperties.Key, which
 * ControlInput.BindCheckBox passes to CommonDataService.FindOrgBusinessRuleByKeys. A key for which
 * no rule comes back leaves its checkbox unbound.
 */
namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// Being public const, each value is copied into calling assemblies at build time, so a changed
    /// value only takes effect where callers are rebuilt.
    /// </summary>
    public class SwitchKeys
    {
        public const string EXP_TAKING_FORBIDDEN_FLG = "EXP_TAKING_FORBIDDEN_FLG";
        public const string KEY_EXP_SHOW_UPLOAD_FLG = "KEY_EXP_SHOW_UPLOAD_FLG";
        public const string KEY_EXP_AUTOCREATE_CARNO_FLG = "KEY_EXP_AUTOCREATE_CARNO_FLG";
        /// <summary>
        /// EXP_ROUTE_CHECK_FLG and ROUTE_CHK_FLAG are separate keys. The numbered
        /// EXP_ROUTE_CHECK_FLG_111, _131, _171 and _181 and the OUT_ and IN_ variants below are
        /// further distinct keys, not suffixes added at run time.
        /// </summary>
        public const string EXP_ROUTE_CHECK_FLG = "EXP_ROUTE_CHECK_FLG";
        public const string ROUTE_CHK_FLAG = "ROUTE_CHK_FLAG";
        //派件检查是否弹出窗口(DeliveryCheck.cs)
        public const string EXP_DELIVERY_CHECK_SHOW_TYPE = "EXP_DELIVERY_CHECK_SHOW_TYPE";
        public const string EXP_WANTED_CHECK_FLG = "EXP_WANTED_CHECK_FLG";
        public const string IS_IO_COMPARISON = "IS_IO_COMPARISON";
        public const string EXP_PREVIOU_NEXT_CMP_FLG = "EXP_PREVIOU_NEXT_CMP_FLG";
        public const string EXP_DIFF_DATA_UPLOAD_FLG = "EXP_DIFF_DATA_UPLOAD_FLG";
        /// <summary>
        /// The _DAYS and _DATE keys are named for day counts or a date rather than flags; this
        /// class holds only the key, not the type of its value.
        /// </summary>
        public const string MAT_APPLY_CLOSE_TAKE_DAYS = "MAT_APPLY_CLOSE_TAKE_DAYS";
        public const string EXP_TAKING_EFFECTIVE_FLG = "EXP_TAKING_EFFECTIVE_FLG";
        public const string EXP_OUTBOUND_TAKING_FLG = "EXP_OUTBOUND_TAKING_FLG";
        public const string EXP_DELIVERY_CHECK_FLG = "EXP_DELIVERY_CHECK_FLG";
        public const string PACKAGE_DES_ORG = "PACKAGE_DES_ORG";
        public const string EXP_OUTBOUND_WAYBILLINPUT_FLG = "EXP_OUTBOUND_WAYBILLINPUT_FLG";
        //检验目的网点和包签上的目的网点是否一致
        public const string EXP_CHECK_DES_MATCH = "EXP_CHECK_DES_MATCH";
        // 检验是否超过预计包数(中心发出)
        public const string EXP_CHECK_DES_OVER = "EXP_CHECK_DES_OVER";
        public const string KEY_EXP_CHECK_CARNOMAT_FLG = "KEY_EXP_CHECK_CARNOMAT_FLG";
        public const string PAY_TRANSFER_CONF_DAYS = "PAY_TRANSFER_CONF_DAYS";
        public const string TRANS23_CHARGE_DAYS = "TRANS23_CHARGE_DAYS";
        public const string FREIGHT_COLLECT_DATE = "FREIGHT_COLLECT_DATE";

        public const string EXP_ROUTE_CHECK_OUT_BTB_FLG = "EXP_ROUTE_CHECK_OUT_BTB_FLG";
        public const string EXP_ROUTE_CHECK_IN_BRB_FLG = "EXP_ROUTE_CHECK_IN_BRB_FLG";
        public const string KEY_EXP_CHECK_PDATAING_FLG = "KEY_EXP_CHECK_PDATAING_FLG";

        public const string INBOUND_PREVIOUS_DEPENDENCY_FLG = "INBOUND_PREVIOUS_DEPENDENCY_FLG";

        public const string KEY_EXP_ROUTE_ALERT_FLG_2 = "KEY_EXP_ROUTE_ALERT_FLG_2";
        public const string KEY_EXP_ROUTE_ALERT_FLG_5 = "KEY_EXP_ROUTE_ALERT_FLG_5";
        public const string EXP_ROUTE_CHECK_FLG_171 = "EXP_ROUTE_CHECK_FLG_171";
        public const string KEY_EXP_FILTER_TAKINGEFFV_FLG = "KEY_EXP_FILTER_TAKINGEFFV_FLG";
        public const string EXP_SEAL_CHECK_FLG = "EXP_SEAL_CHECK_FLG";
        public const string KEY_EXP_CHECK_TAKWEIGHT_FLAG = "KEY_EXP_CHECK_TAKWEIGHT_FLAG";
        public const string IS_FRONT_DB = "IS_FRONT_DB";
        public const string KEY_EXP_VALUE_KILLCLIENT = "KEY_EXP_VALUE_KILLCLIENT";
        public const string EXP_ROUTE_CHECK_OUT_BTD_FLG = "EXP_ROUTE_CHECK_OUT_BTD_FLG";
        public const string KEY_EXP_CHECK_SPL_IN_FLAG = "KEY_EXP_CHECK_SPL_IN_FLAG";
        public const string GUI_LOGIN_VERSION_CONTROL_FLG = "GUI_LOGIN_VERSION_CONTROL_FLG";
        public const string KEY_EXP_ROUTE_ALERT_FLG_3 = "KEY_EXP_ROUTE_ALERT_FLG_3";
        public const string KEY_EXP_ROUTE_ALERT_FLG_4 = "KEY_EXP_ROUTE_ALERT_FLG_4";
        public const string EXP_ROUTE_CHECK_FLG_111 = "EXP_ROUTE_CHECK_FLG_111";
        public const string EXP_ROUTE_CHECK_FLG_181 = "EXP_ROUTE_CHECK_FLG_181";
        public const string KEY_EXP_CHECK_SPL_TK_FLAG = "KEY_EXP_CHECK_SPL_TK_FLAG";
        public const string EXP_LOCAL_DATA_LIFE = "EXP_LOCAL_DATA_LIFE";
        /// <summary>
        /// The member name ends in _1, but the value ends in _-1. A rule is found only under the
        /// exact value, so the minus sign must stay.
        /// </summary>
        public const string KEY_EXP_ROUTE_ALERT_FLG_1 = "KEY_EXP_ROUTE_ALERT_FLG_-1";
        public const string EXP_OUTBOUND_IN_FLG = "EXP_OUTBOUND_IN_FLG";
        public const string EXP_ROUTE_CHECK_TTP_FLG = "EXP_ROUTE_CHECK_TTP_FLG";

        public const string KEY_EXP_CHECK_UNTRUCKOP_FLAG = "KEY_EXP_CHECK_UNTRUCKOP_FLAG";
        /// <summary>
        /// KEY_EXP_ROUTE_ALERT_FLG without a suffix and KEY_EXP_ROUTE_ALERT_LABEL_FLG are keys of
        /// their own, separate from the numbered _1 to _5 ones.
        /// </summary>
        public const string KEY_EXP_ROUTE_ALERT_FLG = "KEY_EXP_ROUTE_ALERT_FLG";
        public const string EXP_ROUTE_CHECK_FLG_131 = "EXP_ROUTE_CHECK_FLG_131";
        public const string KEY_EXP_ROUTE_ALERT_LABEL_FLG = "KEY_EXP_ROUTE_ALERT_LABEL_FLG";
        public const string EXP_SIGN_CHECK = "EXP_SIGN_CHECK";
        public const string EXP_ROUTE_CHECK_IN_BRT_FLG = "EXP_ROUTE_CHECK_IN_BRT_FLG";
        /// <summary>
        /// PACKAGE_WEIGHT_LIMIT and PACKAGE_NUMBER_LIMIT match MessageText.PackageWeightLimit_Error
        /// and PackageNumberLimit_Error in name; those texts take a weight in KG and a count
        /// through {0}.
        /// </summary>
        public const string PACKAGE_WEIGHT_LIMIT = "PACKAGE_WEIGHT_LIMIT";
        public const string KEY_EXP_CHECK_PACKRULERUT_FLAG = "KEY_EXP_CHECK_PACKRULERUT_FLAG";
        public const string PACKAGE_NUMBER_LIMIT = "PACKAGE_NUMBER_LIMIT";
        public const string VOLUME_WEIGHT = "VOLUME_WEIGHT";
    }
}
