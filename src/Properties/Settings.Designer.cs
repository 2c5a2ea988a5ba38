namespace TweeeetBot.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string A_Token
        {
            get { return ((string)(this["A_Token"])); }
            set { this["A_Token"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string A_TokenSecret
        {
            get { return ((string)(this["A_TokenSecret"])); }
            set { this["A_TokenSecret"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FilePass
        {
            get { return ((string)(this["FilePass"])); }
            set { this["FilePass"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isAuth
        {
            get { return ((bool)(this["isAuth"])); }
            set { this["isAuth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool timerType
        {
            get { return ((bool)(this["timerType"])); }
            set { this["timerType"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int AutoTweetInterval
        {
            get { return ((int)(this["AutoTweetInterval"])); }
            set { this["AutoTweetInterval"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AutoTweetIntRand
        {
            get { return ((int)(this["AutoTweetIntRand"])); }
            set { this["AutoTweetIntRand"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string everyMinute
        {
            get { return ((string)(this["everyMinute"])); }
            set { this["everyMinute"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CheckboxAutoTweet
        {
            get { return ((int)(this["CheckboxAutoTweet"])); }
            set { this["CheckboxAutoTweet"] = value; }
        }
    }
}
