using System.Configuration;

namespace BralaTix.Properties
{
    /// <summary>
    /// User settings of the caller-ID options (CallSettingForm).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One shared instance, wrapped by Synchronized so that reads and writes from several
        /// threads go through one lock.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped: each Windows user keeps their own value, and "True" applies until Save
        /// stores another. The key string must match the property name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CallerID_PlaySound { get { return (bool)this["CallerID_PlaySound"]; } set { this["CallerID_PlaySound"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CallerID_ShowBalloonTip { get { return (bool)this["CallerID_ShowBalloonTip"]; } set { this["CallerID_ShowBalloonTip"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CallerID_ShowNewCallForm { get { return (bool)this["CallerID_ShowNewCallForm"]; } set { this["CallerID_ShowNewCallForm"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CallerID_AlwaysOnTop { get { return (bool)this["CallerID_AlwaysOnTop"]; } set { this["CallerID_AlwaysOnTop"] = value; } }
    }
}
