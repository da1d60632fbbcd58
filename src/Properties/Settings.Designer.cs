namespace PrivoRio.Properties
{
    using System.Configuration;

    /// <summary>
    /// The user's settings: the exchange login and server, the exchange options and the sizes of the windows.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        // Mono saves a setting that has its default (none in the settings file, none set) as an empty value,
        // which a text setting such as Server reads back as empty; so under Mono each is set to its value first.
        public override void Save()
        {
            if (System.Type.GetType("Mono.Runtime") != null)
            {
                foreach (SettingsPropertyValue value in PropertyValues)
                {
                    value.PropertyValue = value.PropertyValue;
                }
            }
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Register
        {
            get { return (bool)this["Register"]; }
            set { this["Register"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Login
        {
            get { return (string)this["Login"]; }
            set { this["Login"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8088/")]
        public string Server
        {
            get { return (string)this["Server"]; }
            set { this["Server"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Overwrite
        {
            get { return (bool)this["Overwrite"]; }
            set { this["Overwrite"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OnlyFriend
        {
            get { return (bool)this["OnlyFriend"]; }
            set { this["OnlyFriend"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool NoneImage
        {
            get { return (bool)this["NoneImage"]; }
            set { this["NoneImage"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool NoneRefuse
        {
            get { return (bool)this["NoneRefuse"]; }
            set { this["NoneRefuse"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int MinutesWWW
        {
            get { return (int)this["MinutesWWW"]; }
            set { this["MinutesWWW"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1100")]
        public int FormWidth
        {
            get { return (int)this["FormWidth"]; }
            set { this["FormWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("700")]
        public int FormHeight
        {
            get { return (int)this["FormHeight"]; }
            set { this["FormHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("260")]
        public int PanelDialog
        {
            get { return (int)this["PanelDialog"]; }
            set { this["PanelDialog"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("900")]
        public int WidthWWW
        {
            get { return (int)this["WidthWWW"]; }
            set { this["WidthWWW"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("600")]
        public int HeightWWW
        {
            get { return (int)this["HeightWWW"]; }
            set { this["HeightWWW"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("800")]
        public int WidthWWW2
        {
            get { return (int)this["WidthWWW2"]; }
            set { this["WidthWWW2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int HeightWWW2
        {
            get { return (int)this["HeightWWW2"]; }
            set { this["HeightWWW2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("640")]
        public int UserWidth
        {
            get { return (int)this["UserWidth"]; }
            set { this["UserWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("480")]
        public int UserHeight
        {
            get { return (int)this["UserHeight"]; }
            set { this["UserHeight"] = value; }
        }
    }
}
