/*
 * Exposes two application-scoped web service address strings, read through ApplicationSettingsBase
 * from the application configuration via one shared, synchronized instance.
 */
namespace SyroRex.Properties {

    /// <summary>
    /// 服务地址，读自 SyroRex.exe.config
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Because the setting is application-scoped and has no setter, the value changes only by
        /// editing the configuration file.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string 云推广自助发布系统_newsoft_WebService {
            get {
                return ((string)(this["云推广自助发布系统_newsoft_WebService"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string SyroRex_huaerimg_Service {
            get {
                return ((string)(this["SyroRex_huaerimg_Service"]));
            }
        }
    }
}
