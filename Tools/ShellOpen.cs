using System;
using System.Diagnostics;

namespace Tools
{
    public static class ShellOpen
    {
        /// <summary>
        /// Prépare l'ouverture d'un document ou d'une adresse par le système : sous Linux, Mono
        /// ne l'ouvre pas par le shell, xdg-open la passe au programme associé.
        /// </summary>
        public static ProcessStartInfo Prepare(ProcessStartInfo info)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                info.Arguments = "\"" + info.FileName + "\"";
                info.FileName = "xdg-open";
            }
            return info;
        }
    }
}
