/*
 * Bundles several settings objects into one; the camera and site entries start null, and the
 * others start from their type's Default.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Model
{
    public class BaseSystemSettings
    {
        public MonitorCameraSettings MonitorCameraSetting { get; set; }

        public ActionSiteSettings ActionSiteSetting { get; set; }
        /// <summary>
        /// WaveSettings.Default is one static object, so every instance here shares it until this
        /// property is replaced.
        /// </summary>
        public WaveSettings WaveSetting { get; set; } = WaveSettings.Default;

        public ElecBalanceSettings ElecBalanceSetting { get; set; } = ElecBalanceSettings.Default;
        public SplitWaveSettings SplitWaveSetting { get; set; } = SplitWaveSettings.Default;
    }
}
