namespace StorageManager.Properties {
    /// <summary>
    /// The user's settings, kept between starts.
    /// </summary>
    [global::System.Configuration.SettingsProvider(typeof(XmlFileSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastSavePath {
            get {
                return ((string)(this["LastSavePath"]));
            }
            set {
                this["LastSavePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastAccount {
            get {
                return ((string)(this["LastAccount"]));
            }
            set {
                this["LastAccount"] = value;
            }
        }
    }
}
