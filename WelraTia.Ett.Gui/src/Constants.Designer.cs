namespace WelraTia.Ett.Gui
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Constants : global::System.Configuration.ApplicationSettingsBase
    {
		private static Constants defaultInstance = ((Constants)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Constants())));

		public static Constants Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Confirm Document Close")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		public string CONFIRM
		{
			get
			{
				return ((string)(this["CONFIRM"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Knx")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string KNX
		{
			get
			{
				return ((string)(this["KNX"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Anlegen...")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		public string ADD
		{
			get
			{
				return ((string)(this["ADD"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Editieren...")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		public string EDIT
		{
			get
			{
				return ((string)(this["EDIT"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Löschen")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string DEL
		{
			get
			{
				return ((string)(this["DEL"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Range anlegen...")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string ADD_RANGE
		{
			get
			{
				return ((string)(this["ADD_RANGE"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Adresse anlegen...")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string ADD_ADRESS
		{
			get
			{
				return ((string)(this["ADD_ADRESS"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Range editieren...")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string EDIT_RANGE
		{
			get
			{
				return ((string)(this["EDIT_RANGE"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Transmitting")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string TRANSM
		{
			get
			{
				return ((string)(this["TRANSM"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("Dmx")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		public string DMX
		{
			get
			{
				return ((string)(this["DMX"]));
			}
		}

		[global::System.Configuration.DefaultSettingValueAttribute("DUMMY_KANN_WIEDER_GELOESCHT_WERDEN")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string DUMMY
		{
			get
			{
				return ((string)(this["DUMMY"]));
			}
		}
    }
}
