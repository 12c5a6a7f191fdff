namespace Roman_Rhapsody.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int ColorScheme
        {
            get { return ((int)(this["ColorScheme"])); }
            set { this["ColorScheme"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowGridBetweenTasks
        {
            get { return ((bool)(this["ShowGridBetweenTasks"])); }
            set { this["ShowGridBetweenTasks"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CompactTaskViewByDefault
        {
            get { return ((bool)(this["CompactTaskViewByDefault"])); }
            set { this["CompactTaskViewByDefault"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StartPageAddress
        {
            get { return ((string)(this["StartPageAddress"])); }
            set { this["StartPageAddress"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowStartPageOnStart
        {
            get { return ((bool)(this["ShowStartPageOnStart"])); }
            set { this["ShowStartPageOnStart"] = value; }
        }
    }
}
