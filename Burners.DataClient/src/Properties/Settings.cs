namespace Burners.DataClient.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
            // Mono's settings provider writes every user setting of the class on each save, and one still at its
            // default (never set, e.g. ServerIP) as an empty value that the next start reads back. Giving each
            // value explicitly before the save writes the value in use instead.
            this.SettingsSaving += (sender, e) => {
                foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues)
                    value.PropertyValue = value.PropertyValue;
            };
        }
    }
}
