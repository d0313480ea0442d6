/*
 * Typed access to the user-scoped settings kept by ApplicationSettingsBase. Each property reads
 * and writes the base indexer under a string key and casts the result. Default is one synchronized
 * instance shared by the whole program. Settings.Declare.cs and Settings.Recap.cs add further
 * properties to this same partial class.
 */
using System.Configuration;
using SOLROBEX.Norme.ControlTools;

namespace EditeurSOLROBEX.Properties
{
    /// <summary>
    /// Les réglages de l'utilisateur, enregistrés à la fermeture de la fenêtre principale.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Built once at type initialization; Synchronized returns a SettingsBase wrapper that
        /// locks each access, hence the cast back to Settings.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool CallUpgrade
        {
            // The key string must equal a declared setting name, or the indexer throws at runtime
            // instead of at compile time.
            get { return (bool)this["CallUpgrade"]; }
            set { this["CallUpgrade"] = value; }
        }

        [UserScopedSetting]
        public SettingsCollection ControlToolsSettings
        {
            get { return (SettingsCollection)this["ControlToolsSettings"]; }
            set { this["ControlToolsSettings"] = value; }
        }

        /// <summary>
        /// The DefaultSettingValue strings are converted to bool when no stored value exists, so
        /// this one starts False.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ControlToolWarn
        {
            get { return (bool)this["ControlToolWarn"]; }
            set { this["ControlToolWarn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ErrorsGroup
        {
            get { return (bool)this["ErrorsGroup"]; }
            set { this["ErrorsGroup"] = value; }
        }

        /// <summary>
        /// The ErrorsFilter settings start True, while ErrorsGroup starts False.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ErrorsFilterGenerator
        {
            get { return (bool)this["ErrorsFilterGenerator"]; }
            set { this["ErrorsFilterGenerator"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ErrorsFilterInternal
        {
            get { return (bool)this["ErrorsFilterInternal"]; }
            set { this["ErrorsFilterInternal"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ErrorsFilterTool
        {
            get { return (bool)this["ErrorsFilterTool"]; }
            set { this["ErrorsFilterTool"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ErrorsFilterCRM
        {
            get { return (bool)this["ErrorsFilterCRM"]; }
            set { this["ErrorsFilterCRM"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Landscape
        {
            get { return (bool)this["Landscape"]; }
            set { this["Landscape"] = value; }
        }

        /// <summary>
        /// Independent of Landscape, which defaults False while this one defaults True.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool LandscapeRecap
        {
            get { return (bool)this["LandscapeRecap"]; }
            set { this["LandscapeRecap"] = value; }
        }
    }
}
