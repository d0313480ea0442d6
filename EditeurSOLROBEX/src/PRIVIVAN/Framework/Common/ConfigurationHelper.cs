/*
 * Reads the sign-on URL setting from the running executable's configuration file on first use and
 * keeps it for later calls. The opened settings collection is kept too, keyed by executable path
 * with case ignored.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace PRIVIVAN.Framework.Common
{
    public static class ConfigurationHelper
    {
        private static Dictionary<string, KeyValueConfigurationCollection> AppSettings { get; set; }
        private static string privivanSignOnUrl;

        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Get Single sign on url from configuration
        /// </summary>
        public static string PRIVIVANSignOnUrl
        {
            get
            {
                lock (SyncRoot)
                {
                    // The first call fills the field, and later calls return it without reading
                    // configuration again. Because a missing key gives an empty string rather than
                    // null, that result is kept too.
                    return privivanSignOnUrl ?? (privivanSignOnUrl = GetConfigurationFileValue(Application.ExecutablePath, "PRIVIVANSignOnUrl"));
                }
            }
        }
        private static string GetConfigurationFileValue(string exePath, string key)
        {
            if (AppSettings == null)
                AppSettings = new Dictionary<string, KeyValueConfigurationCollection>(StringComparer.OrdinalIgnoreCase);

            if (!AppSettings.ContainsKey(exePath))
            {
                lock (AppSettings)
                {
                    // The path is checked again under the lock so that each path's collection is
                    // opened and added only once.
                    if (!AppSettings.ContainsKey(exePath))
                        AppSettings.Add(exePath, ConfigurationManager.OpenExeConfiguration(exePath).AppSettings.Settings);
                }
            }

            // A missing key gives a null element, which is reported as an empty string.
            KeyValueConfigurationElement element = AppSettings[exePath][key];
            if (element == null)
                return string.Empty;

            return element.Value;
        }
    }
}
