/*
 * Typed properties over the ApplicationSettingsBase indexer hold user-scoped preferences. Each has
 * a default given as text that the settings system converts to the property's type. One shared,
 * synchronized instance is reached through Default.
 */
namespace Burners.UI {

    /// <summary>
    /// The user's preferences, kept per user by the settings system. ScreenManager fills them from
    /// UserPreferences.dat at start-up, in the order of the properties below.
    /// </summary>
    internal sealed partial class UserSettings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Built once when the type is first used. Synchronized wraps it so that calls from several
        /// threads are serialized.
        /// </summary>
        private static UserSettings defaultInstance = ((UserSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new UserSettings())));

        /// <summary>
        /// Returns the same instance on every call. Values set through it stay in memory until Save
        /// is called on it.
        /// </summary>
        public static UserSettings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User scope means each user keeps their own value, and this default applies until a value
        /// is stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        public string Language {
            get {
                // The indexer key must equal the property name, because the settings system finds
                // the property by that name; renaming one without the other breaks the lookup.
                return ((string)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Half")]
        public string InputsVisualStyle {
            get {
                return ((string)(this["InputsVisualStyle"]));
            }
            set {
                this["InputsVisualStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Half")]
        public string OutputsVisualStyle {
            get {
                return ((string)(this["OutputsVisualStyle"]));
            }
            set {
                this["OutputsVisualStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Half")]
        public string GroupBoxVisualStyle {
            get {
                return ((string)(this["GroupBoxVisualStyle"]));
            }
            set {
                this["GroupBoxVisualStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public short UpdateTrendsFreq {
            get {
                return ((short)(this["UpdateTrendsFreq"]));
            }
            set {
                this["UpdateTrendsFreq"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Half")]
        public string ChartVisualStyle {
            get {
                return ((string)(this["ChartVisualStyle"]));
            }
            set {
                this["ChartVisualStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Trace {
            get {
                return ((bool)(this["Trace"]));
            }
            set {
                this["Trace"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double FilterAlpha {
            get {
                return ((double)(this["FilterAlpha"]));
            }
            set {
                this["FilterAlpha"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string HeatNumberPrefix {
            get {
                return ((string)(this["HeatNumberPrefix"]));
            }
            set {
                this["HeatNumberPrefix"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public short HeatNumberMinDigits {
            get {
                return ((short)(this["HeatNumberMinDigits"]));
            }
            set {
                this["HeatNumberMinDigits"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundOnWarningLevel {
            get {
                return ((bool)(this["SoundOnWarningLevel"]));
            }
            set {
                this["SoundOnWarningLevel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundOnHighLevel {
            get {
                return ((bool)(this["SoundOnHighLevel"]));
            }
            set {
                this["SoundOnHighLevel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundOnRecommend {
            get {
                return ((bool)(this["SoundOnRecommend"]));
            }
            set {
                this["SoundOnRecommend"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundOnSmartFnotActive {
            get {
                return ((bool)(this["SoundOnSmartFnotActive"]));
            }
            set {
                this["SoundOnSmartFnotActive"] = value;
            }
        }
    }
}
