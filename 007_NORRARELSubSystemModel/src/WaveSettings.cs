/*
 * Gives each workstation sound prompt a file path under the application's Sound folder.
 * WaveDefaultSettings holds one string key per prompt and a static dictionary mapping each key to
 * its default path. WaveSettings exposes one settable path per prompt and a static Default
 * instance filled from that dictionary. Reading WaveDefaultSettings.Values from WaveSettings
 * triggers that class's static initialization first, so the dictionary is always filled before
 * Default is built.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// Property names mostly match the dictionary keys; the exceptions are Transfer, which is
    /// filled from the Employee key, and EmptyBagSound, which is filled from EmptyBag.
    /// </summary>
    public class WaveSettings
    {
        /// <summary>
        /// 初始化声音文件路径配置
        /// </summary>
        public static WaveSettings Default = new WaveSettings
        {
            //操作成功音频文件
            OperationSuccessSound = WaveDefaultSettings.Values[WaveDefaultSettings.OperationSuccessSound],

            //操作失败音频文件
            OperationFailedSound = WaveDefaultSettings.Values[WaveDefaultSettings.OperationFailedSound],

            //开单路由错误音频文件
            RouteFailedSound = WaveDefaultSettings.Values[WaveDefaultSettings.RouteFailedSound],

            //警告音频文件
            WarningSound = WaveDefaultSettings.Values[WaveDefaultSettings.WarningSound],

            //满音频文件
            FullSound = WaveDefaultSettings.Values[WaveDefaultSettings.FullSound],

            //待处理件音频文件
            WantedPieceSound = WaveDefaultSettings.Values[WaveDefaultSettings.WantedPieceSound],

            //暂停音频文件
            PauseSound = WaveDefaultSettings.Values[WaveDefaultSettings.PauseSound],

            DStartSound = WaveDefaultSettings.Values[WaveDefaultSettings.DStartSound],

            EmptyBagSound = WaveDefaultSettings.Values[WaveDefaultSettings.EmptyBag],

            ChaiPlace = WaveDefaultSettings.Values[WaveDefaultSettings.ChaiPlace],

            DesPlace = WaveDefaultSettings.Values[WaveDefaultSettings.DesPlace],

            TruckCode = WaveDefaultSettings.Values[WaveDefaultSettings.TruckCode],

            BagCode = WaveDefaultSettings.Values[WaveDefaultSettings.BagCode],

            ChangePlace = WaveDefaultSettings.Values[WaveDefaultSettings.ChangePlace],

            ReturnCode = WaveDefaultSettings.Values[WaveDefaultSettings.ReturnCode],

            Transfer = WaveDefaultSettings.Values[WaveDefaultSettings.Employee],

            ForbidSend = WaveDefaultSettings.Values[WaveDefaultSettings.ForbidSend],

            ForbidTaking = WaveDefaultSettings.Values[WaveDefaultSettings.ForbidTaking],

            NewSuccess = WaveDefaultSettings.Values[WaveDefaultSettings.NewSuccess],

            BigBill = WaveDefaultSettings.Values[WaveDefaultSettings.BigBill],

            DaoFu = WaveDefaultSettings.Values[WaveDefaultSettings.DaoFu],

            JingZhun = WaveDefaultSettings.Values[WaveDefaultSettings.JingZhun],
        };

        /// <summary>
        /// This path and the next seven have no initializer, so a plain new WaveSettings() leaves
        /// them null; only Default or a later assignment fills them.
        /// </summary>
        public string OperationSuccessSound { get; set; }

        public string OperationFailedSound { get; set; }

        public string RouteFailedSound { get; set; }

        public string WarningSound { get; set; }

        public string FullSound { get; set; }

        public string WantedPieceSound { get; set; }

        public string PauseSound { get; set; }

        /// <summary>
        /// 以D开头
        /// </summary>
        public string DStartSound { get; set; }

        /// <summary>
        /// From here on, each path has its own initializer, so even a plain new WaveSettings()
        /// starts with the dictionary path.
        /// </summary>
        public string EmptyBagSound { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.EmptyBag];

        public string ChaiPlace { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.ChaiPlace];

        public string DesPlace { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.DesPlace];

        public string TruckCode { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.TruckCode];

        public string BagCode { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.BagCode];

        public string ChangePlace { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.ChangePlace];

        public string ReturnCode { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.ReturnCode];

        /// <summary>
        /// Filled from the Employee key, so it defaults to Sound\employee.wav.
        /// </summary>
        public string Transfer { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.Employee];

        public string ForbidSend { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.ForbidSend];

        public string ForbidTaking { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.ForbidTaking];

        public string NewSuccess { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.NewSuccess];

        public string BigBill { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.BigBill];

        public string DaoFu { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.DaoFu];

        /// <summary>
        /// This is the last of the initialized paths. A new prompt needs a key constant, a Values
        /// entry and a property, or the dictionary lookup throws KeyNotFoundException.
        /// </summary>
        public string JingZhun { get; set; } = WaveDefaultSettings.Values[WaveDefaultSettings.JingZhun];
    }

    /// <summary>
    /// The keys double as the names of the WaveSettings prompts. Each one used must appear in
    /// Values, because an indexer lookup of a missing key throws while WaveSettings is being
    /// initialized.
    /// </summary>
    public class WaveDefaultSettings
    {
        //操作成功音频文件
        public const string OperationSuccessSound = "OperationSuccessSound";

        //操作失败音频文件
        public const string OperationFailedSound = "OperationFailedSound";

        //开单路由错误音频文件
        public const string RouteFailedSound = "RouteFailedSound";

        //警告音频文件
        public const string WarningSound = "WarningSound";

        //满音频文件
        public const string FullSound = "FullSound";

        //待处理件音频文件
        public const string WantedPieceSound = "WantedPieceSound";

        //暂停音频文件
        public const string PauseSound = "PauseSound";

        //以D开头
        public const string DStartSound = "DStartSound";
        
        public const string DaoFu = "DaoFu";

        public const string ChaiPlace = "ChaiPlace";

        public const string DesPlace = "DesPlace";

        public const string TruckCode = "TruckCode";

        public const string BagCode = "BagCode";

        public const string ChangePlace = "ChangePlace";

        public const string ReturnCode = "ReturnCode";

        public const string Employee = "Employee";

        public const string ForbidSend = "ForbidSend";

        public const string ForbidTaking = "ForbidTaking";

        public const string NewSuccess = "NewSuccess";

        public const string BigBill = "BigBill";

        public const string JingZhun = "JingZhun";

        public const string EmptyBag = "EmptyBag";

        /// <summary>
        /// Must stay above Values because static fields initialize in text order; placed below, it
        /// would still be null while Values is built, and Path.Combine would throw
        /// ArgumentNullException.
        /// </summary>
        private static string BasePath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Every path is the application base directory joined with a file under Sound; for a base
        /// of C:\App\, the success entry becomes C:\App\Sound\success.wav. Nothing here checks that
        /// the files exist. Because the dictionary is public and mutable, an entry changed at run
        /// time is picked up by WaveSettings objects constructed afterwards for their initialized
        /// properties. Default does not pick it up once it has been built.
        /// </summary>
        public static Dictionary<string, string> Values = new Dictionary<string, string>()
        {
            { OperationSuccessSound, Path.Combine(BasePath, "Sound\\success.wav") },
            { OperationFailedSound, Path.Combine(BasePath, "Sound\\error.wav") },
            { RouteFailedSound, Path.Combine(BasePath, "Sound\\routeError.wav") },
            { WarningSound, Path.Combine(BasePath, "Sound\\warning.wav") },
            { FullSound, Path.Combine(BasePath, "Sound\\full.wav") },
            { WantedPieceSound, Path.Combine(BasePath, "Sound\\wanted.wav") },
            { PauseSound, Path.Combine(BasePath, "Sound\\pauseAlert.wav") },
            { DStartSound, Path.Combine(BasePath, "Sound\\startWithD.wav") },
            { DaoFu, Path.Combine(BasePath, "Sound\\daofu.wav") },
            { ChaiPlace, Path.Combine(BasePath, "Sound\\cbd.wav") },
            { DesPlace, Path.Combine(BasePath, "Sound\\desorg.wav") },
            { TruckCode, Path.Combine(BasePath, "Sound\\truckcode.wav") },
            { BagCode, Path.Combine(BasePath, "Sound\\containcode.wav") },
            { ChangePlace, Path.Combine(BasePath, "Sound\\changeplace.wav") },
            { ReturnCode, Path.Combine(BasePath, "Sound\\return.wav") },
            { Employee, Path.Combine(BasePath, "Sound\\employee.wav") },
            { ForbidSend, Path.Combine(BasePath,  "Sound\\forbidsend.wav") },
            { ForbidTaking, Path.Combine(BasePath, "Sound\\cantTaking.wav") },
            { NewSuccess, Path.Combine(BasePath, "Sound\\new_success.wav") },
            { BigBill, Path.Combine(BasePath, "Sound\\bigBill.wav") },
            { JingZhun, Path.Combine(BasePath, "Sound\\jzsending.wav") },
            { EmptyBag, Path.Combine(BasePath, "Sound\\emptyBag.wav")}
        };
    }
}
