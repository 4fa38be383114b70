namespace WelraTia.Ett.Gui.Properties
{
    /// <summary>
    /// User settings of the GUI. The defaults come from the attributes, so no .config entry is needed.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// In modern style the tree views hide the lines between their nodes.
        /// </summary>
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ModernStyle
        {
            get
            {
                return ((bool)(this["ModernStyle"]));
            }
            set
            {
                this["ModernStyle"] = value;
            }
        }
    }
}
