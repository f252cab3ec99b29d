namespace PluginWord.Properties
{
    /// <summary>
    /// Paramètres de l'application : l'adresse du service web d'aide à la citation. L'hôte (Word)
    /// peut la remplacer dans sa section applicationSettings de son fichier .config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://calvoto.example/WSAideCitation/ServiceOAC.asmx")]
        public string PluginWord_WSAideCitation_ServiceOAC
        {
            get
            {
                return ((string)(this["PluginWord_WSAideCitation_ServiceOAC"]));
            }
        }
    }
}
