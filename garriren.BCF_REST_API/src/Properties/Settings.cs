using System.Configuration;

namespace garriren.BCF_REST_API.Properties
{
    /// <summary>
    /// User settings of the library: the saved servers (APISaveLoad) and the saved OAuth2 sign-ins
    /// (OAuth2). UpgradeRequired stays true until settings of an earlier version are carried over.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings _Default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return _Default; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SavedAPIs
        {
            get { return (string)this["SavedAPIs"]; }
            set { this["SavedAPIs"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SavedOAuth2
        {
            get { return (string)this["SavedOAuth2"]; }
            set { this["SavedOAuth2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get { return (bool)this["UpgradeRequired"]; }
            set { this["UpgradeRequired"] = value; }
        }
    }
}
