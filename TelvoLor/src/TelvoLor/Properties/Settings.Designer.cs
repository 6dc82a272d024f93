namespace TelvoLor.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.2.0.0")]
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

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMTPServer
        {
            get
            {
                return ((string)(this["SMTPServer"]));
            }
            set
            {
                this["SMTPServer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Passwort
        {
            get
            {
                return ((string)(this["Passwort"]));
            }
            set
            {
                this["Passwort"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Benutzername
        {
            get
            {
                return ((string)(this["Benutzername"]));
            }
            set
            {
                this["Benutzername"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeinName
        {
            get
            {
                return ((string)(this["MeinName"]));
            }
            set
            {
                this["MeinName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeineEMail
        {
            get
            {
                return ((string)(this["MeineEMail"]));
            }
            set
            {
                this["MeineEMail"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeineFirmaOrganisation
        {
            get
            {
                return ((string)(this["MeineFirmaOrganisation"]));
            }
            set
            {
                this["MeineFirmaOrganisation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Intervall
        {
            get
            {
                return ((string)(this["Intervall"]));
            }
            set
            {
                this["Intervall"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string verschuesseln
        {
            get
            {
                return ((string)(this["verschuesseln"]));
            }
            set
            {
                this["verschuesseln"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BCC
        {
            get
            {
                return ((string)(this["BCC"]));
            }
            set
            {
                this["BCC"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReplyTo
        {
            get
            {
                return ((string)(this["ReplyTo"]));
            }
            set
            {
                this["ReplyTo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SMTPServer2
        {
            get
            {
                return ((string)(this["SMTPServer2"]));
            }
            set
            {
                this["SMTPServer2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Passwort2
        {
            get
            {
                return ((string)(this["Passwort2"]));
            }
            set
            {
                this["Passwort2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Benutzername2
        {
            get
            {
                return ((string)(this["Benutzername2"]));
            }
            set
            {
                this["Benutzername2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeinName2
        {
            get
            {
                return ((string)(this["MeinName2"]));
            }
            set
            {
                this["MeinName2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeineEMail2
        {
            get
            {
                return ((string)(this["MeineEMail2"]));
            }
            set
            {
                this["MeineEMail2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeineFirmaOrganisation2
        {
            get
            {
                return ((string)(this["MeineFirmaOrganisation2"]));
            }
            set
            {
                this["MeineFirmaOrganisation2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string verschluesseln2
        {
            get
            {
                return ((string)(this["verschluesseln2"]));
            }
            set
            {
                this["verschluesseln2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReplyTo2
        {
            get
            {
                return ((string)(this["ReplyTo2"]));
            }
            set
            {
                this["ReplyTo2"] = value;
            }
        }
    }
}
