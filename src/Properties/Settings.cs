using System.Configuration;

namespace BFDX.DP015P2.Properties
{
    /// <summary>
    /// The user settings the program reads and writes, saved per user.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// One instance serves the whole program, wrapped by Synchronized so that reads and writes
        /// from several threads are serialized.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LastModel
        {
            get { return (int)this["LastModel"]; }
            set { this["LastModel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LastRange
        {
            get { return (int)this["LastRange"]; }
            set { this["LastRange"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int BatchLastModel
        {
            get { return (int)this["BatchLastModel"]; }
            set { this["BatchLastModel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public decimal FrequencyOffset
        {
            // When nothing is stored, the default text "0" is converted to decimal. Changed values
            // outlast this run only after Save.
            get { return (decimal)this["FrequencyOffset"]; }
            set { this["FrequencyOffset"] = value; }
        }
    }
}
