/*
 * Holds the app's saved settings: login choices, record-keeping day counts, and the DbSetting,
 * DigitBalance, split-wave and alert-sound sections, with no defaults beyond the language's.
 * FileName gives where the settings live; the path is relative, so it resolves against the
 * process's current directory.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.SubSystem.Model
{
    //上次的登陆帐号
    public class Setting
    {
        public const String FileName = "Config\\Setting.xml";
        #region 属性
        public DigitBalance DigitBalance { get; set; }
        /// <summary>
        /// RouteSaveDay, OrderSaveDay and SetDateTime are public fields, not properties, so a
        /// serializer or binder that only reads properties skips them.
        /// </summary>
        public int RouteSaveDay;
        public int OrderSaveDay;
        public SplitWave SplitWave { get; set; }
        public DbSetting DbSetting { get; set; }
        public WaveSetting WaveSetting { get; set; }
        /// <summary>
        /// An unset SetDateTime is DateTime.MinValue.
        /// </summary>
        public DateTime SetDateTime;
         
        /// <summary>
        /// 勾选记住密码项,上次登陆帐号
        /// </summary>
        public Boolean RememberMe { get; set; }
       
        /// <summary>
        /// 离线登陆
        /// </summary>
        public bool OutLineLogin { get; set; }
        #endregion
    }

    /// <summary>
    /// 分格分波
    /// </summary>
    public class SplitWave
    {
        /// <summary>
        /// Floor1 to Floor7 are fixed slots; another floor needs another property.
        /// </summary>
        public string Floor1 { get; set; }
        public string Floor2 { get; set; }
        public string Floor3 { get; set; }
        public string Floor4 { get; set; }
        public string Floor5 { get; set; }
        public string Floor6 { get; set; }
        public string Floor7 { get; set; }
    }

    public class WaveSetting
    {
        public string OperationSuccessSound { get; set; }
        public string OperationFailedSound { get; set; }
        public string RouteFailedSound { get; set; }
        public string WarningSound { get; set; }
        public string FullSound { get; set; }
        public string WantedPieceSound { get; set; }
        public string PauseSound { get; set; }
        public string DStartSound { get; set;}
    }

}
