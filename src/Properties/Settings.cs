namespace CALTADEX.WindowsApp.Properties {
    
    
    // Mono's settings provider writes each setting that was not assigned during the run as an
    // empty value, so after the first Save the string settings (LanguageSetting,
    // WelvonorChartSetting, the shortcut keys) would come back as "" instead of their defaults.
    // Assigning every value to itself before the save makes the provider write the real value.
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
    }
}
