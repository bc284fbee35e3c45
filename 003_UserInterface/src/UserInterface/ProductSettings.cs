/*
 * Declares the user-scoped settings that the product's settings dialog reads and writes, each with
 * a default that the settings provider parses from text when nothing is stored. Every property
 * reads and writes the base class's indexer under a key equal to its own name, so all values go
 * through one store. Reset, Reload and Save from ApplicationSettingsBase therefore act on all of
 * them together. The single shared instance is reached through Default.
 */
using System.Configuration;
using System.Drawing;

namespace DXF_ProductSettings
{
    /// <summary>
    /// The user's settings that ProductSettingsDialog loads and applies. The defaults are the values
    /// that ResetToDefaults puts in the controls; Save keeps them for the next start.
    /// </summary>
    public sealed class ProductSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that the base class serialises access to its values
        /// across threads, and every caller of Default gets this same object.
        /// </summary>
        private static readonly ProductSettings defaultInstance = (ProductSettings)Synchronized(new ProductSettings());

        public static ProductSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Default texts are converted to the property's type; the dialog tests expect the size
        /// slider to open at this 4 after a Reset.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("4")]
        public int SizeLevel
        {
            // The indexer key must match the property name exactly, because any other key is not a
            // declared setting and the lookup throws; the cast unboxes, so the stored value must
            // really be an int.
            get { return (int)this["SizeLevel"]; }
            set { this["SizeLevel"] = value; }
        }

        /// <summary>
        /// True makes the dark theme the default; the dialog tests expect the dark radio button
        /// checked after Reset and a stored False after choosing the light one.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool DarkTheme
        {
            get { return (bool)this["DarkTheme"]; }
            set { this["DarkTheme"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowGridLines
        {
            get { return (bool)this["ShowGridLines"]; }
            set { this["ShowGridLines"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ToolbarVisible
        {
            get { return (bool)this["ToolbarVisible"]; }
            set { this["ToolbarVisible"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool StatusBarVisible
        {
            get { return (bool)this["StatusBarVisible"]; }
            set { this["StatusBarVisible"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseCache
        {
            get { return (bool)this["UseCache"]; }
            set { this["UseCache"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int ZoomLevel
        {
            get { return (int)this["ZoomLevel"]; }
            set { this["ZoomLevel"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowHints
        {
            get { return (bool)this["ShowHints"]; }
            set { this["ShowHints"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool Animate
        {
            get { return (bool)this["Animate"]; }
            set { this["Animate"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Encoding
        {
            get { return (string)this["Encoding"]; }
            set { this["Encoding"] = value; }
        }

        /// <summary>
        /// The tests expect the preview slider to open at 8 after a Reset, which shows the third
        /// preview image, 48 pixels wide.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("8")]
        public int PreviewLevel
        {
            get { return (int)this["PreviewLevel"]; }
            set { this["PreviewLevel"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Locale
        {
            get { return (string)this["Locale"]; }
            set { this["Locale"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ModeEnabled
        {
            get { return (bool)this["ModeEnabled"]; }
            set { this["ModeEnabled"] = value; }
        }

        /// <summary>
        /// The default text "White" is turned into a Color by that type's converter, so it must be
        /// a colour the converter accepts.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("White")]
        public Color AccentColor
        {
            get { return (Color)this["AccentColor"]; }
            set { this["AccentColor"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Mode
        {
            get { return (string)this["Mode"]; }
            set { this["Mode"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseProxy
        {
            get { return (bool)this["UseProxy"]; }
            set { this["UseProxy"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Backup
        {
            get { return (bool)this["Backup"]; }
            set { this["Backup"] = value; }
        }

        /// <summary>
        /// Declared as double although the default is written "1"; the dialog tests store 2.5
        /// through the name text box and keep 1 when that box holds text that is not a number.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public double NameId
        {
            get { return (double)this["NameId"]; }
            set { this["NameId"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EnableLogging
        {
            get { return (bool)this["EnableLogging"]; }
            set { this["EnableLogging"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool VerboseLogging
        {
            get { return (bool)this["VerboseLogging"]; }
            set { this["VerboseLogging"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Path
        {
            get { return (string)this["Path"]; }
            set { this["Path"] = value; }
        }
    }
}
