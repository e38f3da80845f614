/*
 * Plays short WAV prompts whose file paths come from Config\Setting.xml under the application base
 * directory. The static constructor runs once, before any prompt method. It creates the folder and
 * file if needed and loads the settings. It falls back to defaults when loading fails or the
 * ChaiPlace sound file is absent, then writes the result back. Each public method picks one path
 * from the two shared static settings fields and passes it to Play, and ReLoadConfig can replace
 * both fields from the file at any later time.
 */
using System;
using System.IO;
using System.Media;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.Common
{
    public class Sounder
    {
        private static string _basePath;
        private static string _filePath;
        /// <summary>
        /// 声音设置
        /// </summary>
        private static WaveSettings waveSettings;
        /// <summary>
        /// 分波设置
        /// </summary>
        private static SplitWaveSettings spliteWaveSettings;
        static Sounder()
        {
            _basePath = AppDomain.CurrentDomain.BaseDirectory;
            string path = Path.Combine(_basePath, "Config");
            // The path is built from the base directory rather than the working directory, so the
            // file is found however the program is started.
            _filePath = Path.Combine(_basePath, @"Config\Setting.xml");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            if (!File.Exists(_filePath))
            {
                // The new file is disposed at once to release its handle; only the in-memory
                // fields receive defaults here.
                File.Create(_filePath).Dispose();
                BuildDefaultConfigAndSave();
            }
            else
            {
                BaseSystemSettings current = null;
                try
                {
                    // A failed or null load yields empty settings, and their null sections fall
                    // back to defaults below.
                    current = XmlSerialization.Load<BaseSystemSettings>(_filePath) ?? new BaseSystemSettings();
                }
                catch { current = new BaseSystemSettings(); }
               
                // ChaiPlace acts as a probe: if that one sound file is missing, the wave and
                // split-wave settings are both replaced as a whole, even if other paths still
                // exist.
                if (current?.WaveSetting != null && !File.Exists(current.WaveSetting.ChaiPlace))
                {
                    current.WaveSetting = WaveSettings.Default;
                    current.SplitWaveSetting = SplitWaveSettings.Default;
                }
                waveSettings = current.WaveSetting ?? WaveSettings.Default;
                spliteWaveSettings = current.SplitWaveSetting ?? SplitWaveSettings.Default;
                // Writing back stores any defaults chosen above, so the next start reads them
                // directly from the file.
                XmlSerialization.Save(current, _filePath);
            }            
        }

        /// <summary>
        /// 重新加载声音配置
        /// </summary>
        public static void ReLoadConfig()
        {
            // Unlike the static constructor, this lets load errors reach the caller; missing
            // sections still fall back to defaults.
            BaseSystemSettings current = XmlSerialization.Load<BaseSystemSettings>(_filePath) ?? new BaseSystemSettings();
            waveSettings = current.WaveSetting ?? WaveSettings.Default;
            spliteWaveSettings = current.SplitWaveSetting ?? SplitWaveSettings.Default;
        }
        /// <summary>
        /// 构建默认值
        /// </summary>
        private static void BuildDefaultConfigAndSave()
        {
            waveSettings = WaveSettings.Default;
            spliteWaveSettings = SplitWaveSettings.Default;
        }     

        public static void Failed()
        {
            Play(waveSettings.OperationFailedSound);
        }

        public static void Success()
        {
            Play(waveSettings.OperationSuccessSound);
        }

        public static void RouteFailed()
        {
            Play(waveSettings.RouteFailedSound);
        }

        public static void Warning()
        {
            Play(waveSettings.WarningSound);
        }

        public static void Full()
        { 
            Play(waveSettings.FullSound);
        }

        public static void TongJi()
        {
            Play(waveSettings.WantedPieceSound);
        }

        public static void DStart()
        {
            Play(waveSettings.DStartSound);
        }

        public static void Chai()
        {
            Play(waveSettings.ChaiPlace);
        }

        public static void MuDiPlace()
        {
            Play(waveSettings.DesPlace);
        }

        public static void BaoQian()
        {
            Play(waveSettings.BagCode);
        }

        public static void CheQian()
        {
            Play(waveSettings.TruckCode);
        }

        public static void TuiHui()
        {
            Play(waveSettings.ReturnCode);
        }

        public static void GengZhi()
        {
            Play(waveSettings.ChangePlace);
        }

        public static void Employee()
        {
            Play(waveSettings.Transfer);
        }

        public static void CantSend()
        {
            Play(waveSettings.ForbidSend);
        }

        public static void CantTaking()
        {
            Play(waveSettings.ForbidTaking);
        }

        public static void NewSuccess()
        {
            Play(waveSettings.NewSuccess);
        }

        public static void HeavyBill()
        {
            Play(waveSettings.BigBill);
        }

        public static void DaoFu()
        {
            Play(waveSettings.DaoFu);
        }

        public static void JingZhun()
        {
            Play(waveSettings.JingZhun);
        }

        public static void EmptyBag()
        {
            Play(waveSettings.EmptyBagSound);
        }

        /// <summary>
        /// Layer1 to Layer9 map one to one onto Floor1 to Floor9 of the split-wave settings.
        /// </summary>
        public static void Layer1()
        {
            Play(spliteWaveSettings.Settings.Floor1);
        }

        public static void Layer2()
        {
            Play(spliteWaveSettings.Settings.Floor2);
        }

        public static void Layer3()
        {
            Play(spliteWaveSettings.Settings.Floor3);
        }

        public static void Layer4()
        {
            Play(spliteWaveSettings.Settings.Floor4);
        }

        public static void Layer5()
        {
            Play(spliteWaveSettings.Settings.Floor5);
        }

        public static void Layer6()
        {
            Play(spliteWaveSettings.Settings.Floor6);
        }

        public static void Layer7()
        {
            Play(spliteWaveSettings.Settings.Floor7);
        }

        public static void Layer8()
        {
            Play(spliteWaveSettings.Settings.Floor8);
        }

        public static void Layer9()
        {
            Play(spliteWaveSettings.Settings.Floor9);
        }

        /// <summary>
        /// Any failure, such as a missing file or an unreadable wave, is logged with its message
        /// and inner exception and never reaches the caller, so a bad path only silences that one
        /// prompt.
        /// </summary>
        private static void Play(string soundpath)
        {
            try
            {
                // The wave is loaded here, so a missing file fails inside this try (Mono's Play
                // would load it on a pool thread, outside it); Play then starts playback without
                // blocking the calling thread.
                using ( SoundPlayer player = new SoundPlayer(soundpath) )
                {
                     player.Load();
                     player.Play();
                }               
            }
            catch ( Exception e )
            { 
                Framework.Core.Logger.Write(e.Message + "\r\n" + e.InnerException);
            }
        }
    }
}
