/*
 * Picks one of three sets of nine floor-prompt sound file paths by a voice index.
 * SplitWaveSettings keeps a static dictionary holding one male, one female and one child set, and
 * its Settings property returns the set matching SelectedIndex on every read. Each set is a
 * SplitWaveBaseSettings subclass whose overridden Floor1 to Floor9 properties start at a path
 * under the application's Sound folder. Because the dictionary is static, every SplitWaveSettings
 * object hands out the same set instances.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NORRAREL.SubSystem.Model
{
    public class SplitWaveSettings
    {
        /// <summary>
        /// Built once, when the type is first used; the sets are shared, so assigning a Floor path
        /// through Settings changes it for every SplitWaveSettings object in the process.
        /// </summary>
        private static Dictionary<string, SplitWaveBaseSettings> befaultDic = new Dictionary<string, SplitWaveBaseSettings>()
        {
            {"MAN", new MaleSplitWaveSettings() },
            {"WOMAN", new FemaleSplitWaveSettings() },
            {"CHILD", new ChildSplitWaveSettings() }
        };

        /// <summary>
        /// 配置的声音
        /// </summary>
        public int SelectedIndex { get; set; } = 1;//0男1女2 儿童

        /// <summary>
        /// Maps SelectedIndex to a dictionary key: 0 gives MAN and 2 gives CHILD. Every other
        /// value, including the default 1 and out-of-range values such as -1 or 7, falls through to
        /// WOMAN, so the lookup always finds a key.
        /// </summary>
        private SplitWaveBaseSettings GetSettings()
        {
            if (SelectedIndex == 0)
            {
                return befaultDic["MAN"];
            }

            if (SelectedIndex == 2)
            {
                return befaultDic["CHILD"];
            }

            return befaultDic["WOMAN"];
        }

        /// <summary>
        /// Returns a fresh object on each read, so changing its SelectedIndex does not affect later
        /// reads of Default; the sound sets it points to are still the shared static ones.
        /// </summary>
        public static SplitWaveSettings Default
        {
            get 
            {
                return new SplitWaveSettings();
            }
        }
       
        /// <summary>
        /// Recomputed on each read, so a change to SelectedIndex takes effect on the next access
        /// without any reset call.
        /// </summary>
        public SplitWaveBaseSettings Settings
        {
            get
            {
                return GetSettings();
            }
        }
    }

    /// <summary>
    /// Base for a voice's nine prompt paths; on its own every Floor is null, and only the
    /// subclasses give them starting paths.
    /// </summary>
    public class SplitWaveBaseSettings
    {


        public virtual string Floor1
        {
            get;set;
        }

        public virtual string Floor2
        {
            get;set;
        }

        public virtual string Floor3
        {
            get;set;
        }

        public virtual string Floor4
        {
            get;set;
        }

        public virtual string Floor5
        {
            get;set;
        }

        public virtual string Floor6
        {
            get;set;
        }

        public virtual string Floor7
        {
            get;set;
        }
         

        public virtual string Floor8
        {
            get;set;
        }
            
        public virtual string Floor9
        {
            get;set;
        }

        /// <summary>
        /// Not set by any subclass here, so it is null unless a caller assigns it.
        /// </summary>
        public SplitWaveBaseSettings Default
        {
            get;set;
        }
    }


    /// <summary>
    /// Each Floor starts at the base directory joined with Sound\manN.wav, and the paths are built
    /// per instance; for example, Floor3 under a base of C:\App\ gives C:\App\Sound\man3.wav.
    /// </summary>
    public class MaleSplitWaveSettings : SplitWaveBaseSettings
    {
        public override string Floor1
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man1.wav");

        public override string Floor2
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man2.wav");

        public override string Floor3
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man3.wav");

        public override string Floor4
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man4.wav");

        public override string Floor5
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man5.wav");

        public override string Floor6
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man6.wav");

        public override string Floor7
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man7.wav");

        public override string Floor8
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man8.wav");

        public override string Floor9
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\man9.wav");
    }


    /// <summary>
    /// Follows the same pattern with womanN.wav files; this is also the set used for any
    /// unrecognized SelectedIndex.
    /// </summary>
    public class FemaleSplitWaveSettings : SplitWaveBaseSettings
    {
        public override string Floor1
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman1.wav");

        public override string Floor2
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman2.wav");

        public override string Floor3
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman3.wav");

        public override string Floor4
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman4.wav");

        public override string Floor5
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman5.wav");

        public override string Floor6
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman6.wav");

        public override string Floor7
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman7.wav");

        public override string Floor8
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman8.wav");

        public override string Floor9
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\woman9.wav");
    }


    /// <summary>
    /// Follows the same pattern with kidN.wav files and is chosen only when SelectedIndex is 2.
    /// </summary>
    public class ChildSplitWaveSettings : SplitWaveBaseSettings
    {
        public override string Floor1
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid1.wav");

        public override string Floor2
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid2.wav");

        public override string Floor3
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid3.wav");

        public override string Floor4
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid4.wav");

        public override string Floor5
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid5.wav");

        public override string Floor6
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid6.wav");

        public override string Floor7
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid7.wav");

        public override string Floor8
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid8.wav");

        public override string Floor9
        {
            get;set;
        } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sound\\kid9.wav");
    }
}
