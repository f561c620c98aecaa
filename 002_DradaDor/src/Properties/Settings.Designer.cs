namespace DradaDor.Properties
{
    [System.Runtime.CompilerServices.CompilerGenerated, System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) System.Configuration.ApplicationSettingsBase.Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode, System.Configuration.ApplicationScopedSetting, System.Configuration.DefaultSettingValue("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Invedit.mdb;Persist Security Info=True"), System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.ConnectionString)]
        public string InveditConnectionString
        {
            get
            {
                return (string) this["InveditConnectionString"];
            }
        }
    }
}
