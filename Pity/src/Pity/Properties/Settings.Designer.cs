namespace Pity.Properties
{

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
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

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/wersje/")]
        public string Updates_URL
        {
            get
            {
                return ((string)(this["Updates_URL"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PageThumbsVisible
        {
            get
            {
                return ((bool)(this["PageThumbsVisible"]));
            }
            set
            {
                this["PageThumbsVisible"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PageLinkVisible
        {
            get
            {
                return ((bool)(this["PageLinkVisible"]));
            }
            set
            {
                this["PageLinkVisible"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MessageToolVisible
        {
            get
            {
                return ((bool)(this["MessageToolVisible"]));
            }
            set
            {
                this["MessageToolVisible"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.taxhelp.example/pomoc/")]
        public string HelpOnline_URL
        {
            get
            {
                return ((string)(this["HelpOnline_URL"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.taxhelp.example/narzedzia/")]
        public string TaxCalculator_URL
        {
            get
            {
                return ((string)(this["TaxCalculator_URL"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultPrinterName
        {
            get
            {
                return ((string)(this["DefaultPrinterName"]));
            }
            set
            {
                this["DefaultPrinterName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int DefaultPrinterDuplex
        {
            get
            {
                return ((int)(this["DefaultPrinterDuplex"]));
            }
            set
            {
                this["DefaultPrinterDuplex"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://bramka.e-deklaracje.mf.gov.pl/uslugi/dokumenty")]
        public string Pity_edeklaracje_GateService
        {
            get
            {
                return ((string)(this["Pity_edeklaracje_GateService"]));
            }
        }
    }
}
