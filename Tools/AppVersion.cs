using System.Diagnostics;
using System.IO;

namespace Tools
{
    public static class AppVersion
    {
        /// <summary>
        /// Version du fichier d'un exécutable (ex. "1.2.3.4"), ou null s'il est introuvable.
        /// </summary>
        public static string Get(string exePath)
        {
            if (string.IsNullOrEmpty(exePath) || !File.Exists(exePath))
                return null;
            return FileVersionInfo.GetVersionInfo(exePath).FileVersion;
        }
    }
}
