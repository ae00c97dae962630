/*
 * Holds the user-scoped window language, en-US unless changed. Default always returns one
 * synchronized instance, created once. DefaultLang reads and writes through the base class's
 * string-keyed store, cast to string on read.
 */
namespace SMS_Utility.Properties
{
    /// <summary>
    /// The application settings that frmMain reads: the language of the window.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("en-US")]
        public string DefaultLang
        {
            get { return ((string)(this["DefaultLang"])); }
            set { this["DefaultLang"] = value; }
        }
    }
}
