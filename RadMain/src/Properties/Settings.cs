using System.Configuration;

namespace RadMain.Properties
{
    /// <summary>
    /// User settings of the insurance export wizard (stored in user.config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Wrapped by Synchronized so the single shared instance can be used from several threads.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>
        /// The three sort settings default to 1, 2 and 0. Changes last past the session only after
        /// Save is called.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int output_sort1 { get { return (int)this["output_sort1"]; } set { this["output_sort1"] = value; } }

        [UserScopedSetting, DefaultSettingValue("2")]
        public int output_sort2 { get { return (int)this["output_sort2"]; } set { this["output_sort2"] = value; } }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int output_sort3 { get { return (int)this["output_sort3"]; } set { this["output_sort3"] = value; } }

        /// <summary>
        /// Defaults to insurer 104 until the user picks another.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("104")]
        public int output_bid { get { return (int)this["output_bid"]; } set { this["output_bid"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string output_path { get { return (string)this["output_path"]; } set { this["output_path"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool output_sort_selection_mode { get { return (bool)this["output_sort_selection_mode"]; } set { this["output_sort_selection_mode"] = value; } }
    }
}
