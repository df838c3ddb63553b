namespace Renrenex.Rapid.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8080/WebService/inFlowInventoryWebService.asmx")]
        public string Rapid_Library_inFlowServerWS_inFlow_x0020_Inventory_x0020_Web_x0020_Services {
            get {
                return ((string)(this["Rapid_Library_inFlowServerWS_inFlow_x0020_Inventory_x0020_Web_x0020_Services"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\Database\\inFlow.mdf;In" +
            "tegrated Security=False;User Id=sa;Password=<password>;User Instance=True;Conn" +
            "ection Timeout=600")]
        public string alphaConnectionString {
            get {
                return ((string)(this["alphaConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.webservice-host.example/Testing/WebService/inFlowInventoryWebService.asmx")]
        public string Rapid_Library_LocalWebServices_inFlow_x0020_Inventory_x0020_Web_x0020_Services {
            get {
                return ((string)(this["Rapid_Library_LocalWebServices_inFlow_x0020_Inventory_x0020_Web_x0020_Services"]));
            }
        }
    }
}
