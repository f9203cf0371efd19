namespace Open.Kkm.Manager.Properties
{
    using Open.Kkm.Manager.Helpers;

    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.1.0.0")]
    public sealed class SettingsOpenKkm : global::System.Configuration.ApplicationSettingsBase, global::System.ICloneable
    {
        private static SettingsOpenKkm defaultInstance = ((SettingsOpenKkm)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingsOpenKkm())));

        public static SettingsOpenKkm Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(KkmSettingsProvider))]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ForceDebugMode 
        {
            get 
            {
                return ((bool)(this["ForceDebugMode"]));
            }
            set 
            {
                this["ForceDebugMode"] = value;
            }
        }
        
        [global::System.Configuration.SettingsProvider(typeof(KkmSettingsProvider))]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValue("")]
        public global::System.String ConnectionProfilesXml
        {
            get
            {
                return ((global::System.String)(this["ConnectionProfilesXml"]));
            }
            set
            {
                this["ConnectionProfilesXml"] = (global::System.String)(value);
            }
        }

        [global::System.Configuration.SettingsProvider(typeof(KkmSettingsProvider))]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValue("")]
        public global::System.String UpdateRepository
        {
            get
            {
                return ((global::System.String)(this["UpdateRepository"]));
            }
            set
            {
                this["UpdateRepository"] = value;
            }
        }

        public void ResetSettingsToDefault()
        {
        }

        public object Clone()
        {
            return new SettingsOpenKkm();
        }

        public void Init(SettingsOpenKkm iInstance)
        {
            defaultInstance = iInstance;
        }
    }
}
