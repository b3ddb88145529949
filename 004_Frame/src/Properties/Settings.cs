// Frame's application settings (the designer's Settings.settings was not shipped): the addresses of the
// maker's web services. They point at this machine; a person sets them in the program's .config file.
namespace Frame.Properties
{
    [global::System.Configuration.SettingsProvider(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("http://127.0.0.1/Service1.asmx")]
        public string Frame_Service1_Web1_Service1
        {
            get { return (string)this["Frame_Service1_Web1_Service1"]; }
        }

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("http://127.0.0.1/DataErrorService.asmx")]
        public string Frame_com_norvovan_www_DataErrorService
        {
            get { return (string)this["Frame_com_norvovan_www_DataErrorService"]; }
        }
    }
}
