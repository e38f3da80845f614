/*
 * Defines the key names for the waybill and operation-record service paths and a lazily created
 * settings object that uses them. ExpSettings hands a config file name and a key-to-value default
 * table to its base class and then calls Read. On first access, Instance also applies a fixed set
 * of values through SetValue. Those values win over anything Read loaded for the same keys.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Config
{
    /// <summary>
    /// String constants used as keys into ExpSettings; each value equals its name, so the stored
    /// key only changes if the string itself is edited.
    /// </summary>
    public class ExpSettingKeys
    {
        #region Fileds

        public const string DownWaybillNo = "DownWaybillNo";
        public const string UploadWaybillNo = "UploadWaybillNo";
        public const string UpdateWaybillNo = "UpdateWaybillNo";
        public const string DeleteWaybillNo = "DeleteWaybillNo";
        public const string ExpInsertUrl = "ExpInsertUrl";
        public const string ExpDeleteUrl = "ExpDeleteUrl";
        public const string ExpUpdateUrl = "ExpUpdateUrl";
        public const string ExpMixUrl = "ExpMixUrl";
        public const string ExpSelectUrl = "ExpSelectUrl";
        public const string ExpUpLoadUrl = "ExpUpLoadUrl";
        public const string ExpMaxCount = "ExpMaxCount";
        public const string ExpMaxWait = "ExpMaxWait";
        public const string ExpWaitNextTime = "ExpWaitNextTime";
        public const string ExpUrl = "ExpUrl";
        public const string ExpSignSearchAddress = "ExpSignSearchAddress";
        public const string ExpSelectContainerUrl = "ExpSelectContainerUrl";
        public const string ExpPdaLogin = "ExpPdaLogin";
       
        public const string ExpTestConnection = "ExpTestConnection";
        public const string ExpListContainer = "ExpListContainer";
        public const string ExpLoadDepartTruck = "ExpLoadDepartTruck";
        public const string IsOnLine = "IsOnLine";




        #endregion
    }
    public class ExpSettings : Settings
    {
        /// <summary>
        /// 默认配置
        /// </summary>
        public sealed class ExpSettingDefaults 
        {
            #region Fileds

            /// <summary>
            /// Each row is a key and its default value, handed to the base class through
            /// m_defaultValues; counts and wait values such as ExpMaxCount are kept as strings
            /// here.
            /// </summary>
            public static string[,] Values = new string[,]
            {
                {ExpSettingKeys.DownWaybillNo,"/exp_2/crm_waybill_input/loadExpWaybill!queryWaybillInputForJSON.action"},
                {ExpSettingKeys.UploadWaybillNo,"/exp_2/crm_waybill_input/saveExpWaybill!saveWaybillInputForJSON.action"},
                {ExpSettingKeys.UpdateWaybillNo,"/exp_2/crm_waybill_input/updateExpWaybill!updateWaybillInputForJSON.action"},
                {ExpSettingKeys.DeleteWaybillNo,"/exp_2/crm_waybill_input/deleteExpWaybill!deleteWaybillInputForJSON.action"},
                {ExpSettingKeys.ExpInsertUrl,"/exp/c5transfer/saveC5ExpOpRecord.action"},
                {ExpSettingKeys.ExpDeleteUrl,"/exp/c5transfer/deleteC5ExpOpRecord.action"},
                {ExpSettingKeys.ExpUpdateUrl,"/exp/c5transfer/updateC5ExpOpRecord.action"},
                {ExpSettingKeys.ExpMixUrl,"/exp/c5transfer/persistC5ExpOpRecords.action"},
                {ExpSettingKeys.ExpSelectUrl,"/exp/c5transfer/loadExpC5OpRecord.action"},
                {ExpSettingKeys.ExpSelectContainerUrl, "/exp/c5transfer/loadContainer.action"},
                {ExpSettingKeys.ExpUpLoadUrl,"/exp/c5transfer/suspenseC5ExpOpRecords.action"},
                {ExpSettingKeys.ExpPdaLogin, "/exp/loginmgmt/pdalogin.action"},
                {ExpSettingKeys.ExpMaxCount,"50"},
                {ExpSettingKeys.ExpMaxWait,"3000"},
                {ExpSettingKeys.ExpWaitNextTime,"10" },
                {ExpSettingKeys.ExpUrl,"http://10.1.195.51"},
                {ExpSettingKeys.IsOnLine,"Y"},
                {ExpSettingKeys.ExpSignSearchAddress,"/exp/c5expsignin/c5QueryPdaNoNameSignature.action"},
                {ExpSettingKeys.ExpTestConnection,"/exp/expcommonBeatConn/testConnection.action"},
                {ExpSettingKeys.ExpLoadDepartTruck,"/exp/c5transfer/loadDepartTruck.action"},
             
            };

            #endregion
        }
        #region Fileds

        static readonly object lockHelper = new object();
        private static volatile ExpSettings _instance;

        #endregion

        #region Constructor Methods
        private ExpSettings()
        {
            // ConfigName and the default table are assigned before GetFilePath and Read run, so
            // those base-class calls see this class's values instead of unset fields.
            this.ConfigName = "ExpSetting.config";
            this.m_defaultValues = ExpSettingDefaults.Values;
            this.m_filePath = this.GetFilePath();
            this.Read();
        }

        public static ExpSettings Instance()
        {
            // Double-checked locking, so that two threads that both see null still create only one
            // instance.
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                    {
                        ExpSettings settings = new ExpSettings();
                        // SetDefaultsValue runs after the constructor's Read, so for every key it
                        // sets, its value replaces what Read loaded. It runs once, when the
                        // singleton is created.
                        SetDefaultsValue(settings);
                        _instance = settings;
                    }
                }
            }
            return _instance;
        }

        /// <summary>
        /// Writes a fixed value for each listed key through SetValue. The values match
        /// ExpSettingDefaults, with two differences: ExpListContainer is set only here, and the
        /// four waybill keys and IsOnLine are not set here at all.
        /// </summary>
        protected static void SetDefaultsValue(ExpSettings settings)
        {
            // ExpMaxCount, ExpMaxWait and ExpWaitNextTime are stored as the strings 50, 3000 and
            // 10, the same as in the default table.
            settings.SetValue(ExpSettingKeys.ExpMaxCount, "50");
            settings.SetValue(ExpSettingKeys.ExpMaxWait, "3000");
            settings.SetValue(ExpSettingKeys.ExpWaitNextTime,"10");
            settings.SetValue(ExpSettingKeys.ExpInsertUrl,"/exp/c5transfer/saveC5ExpOpRecord.action");
            settings.SetValue(ExpSettingKeys.ExpDeleteUrl,"/exp/c5transfer/deleteC5ExpOpRecord.action");
            settings.SetValue(ExpSettingKeys.ExpUpdateUrl,"/exp/c5transfer/updateC5ExpOpRecord.action");
            settings.SetValue(ExpSettingKeys.ExpMixUrl,"/exp/c5transfer/persistC5ExpOpRecords.action");
            settings.SetValue(ExpSettingKeys.ExpSelectUrl,"/exp/c5transfer/loadExpC5OpRecord.action");
            settings.SetValue(ExpSettingKeys.ExpUpLoadUrl,"/exp/c5transfer/suspenseC5ExpOpRecords.action");
            settings.SetValue(ExpSettingKeys.ExpListContainer, "/exp/c5transfer/listContainer.action");
            settings.SetValue(ExpSettingKeys.ExpSelectContainerUrl, "/exp/c5transfer/loadContainer.action");
            settings.SetValue(ExpSettingKeys.ExpPdaLogin, "/exp/loginmgmt/pdalogin.action");
            settings.SetValue(ExpSettingKeys.ExpSignSearchAddress,"/exp/c5expsignin/c5QueryPdaNoNameSignature.action");
            settings.SetValue(ExpSettingKeys.ExpTestConnection, "/exp/expcommonBeatConn/testConnection.action");
            settings.SetValue(ExpSettingKeys.ExpLoadDepartTruck, "/exp/c5transfer/loadDepartTruck.action");
            settings.SetValue(ExpSettingKeys.ExpUrl,"http://10.1.195.51");
        }
        #endregion
    }
}
