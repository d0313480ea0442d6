using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace EditeurSOLROBEX
{
    /// <summary>
    /// Each path setting falls back to a default when missing or empty. A relative value is
    /// resolved against the startup folder, and a rooted value is used as is.
    /// </summary>
    public static class ConfigPaths
    {
        public static string Normes 
        {
            get
            {
                string r = ConfigurationManager.AppSettings["NormesDirectory"];
                if (string.IsNullOrEmpty(r))
                    r = "Normes";

                // For example "Normes" becomes <StartupPath>\Normes.
                return Path.IsPathRooted(r) ? r : Path.Combine(Application.StartupPath, r);
            }
        }

        public static string Images
        {
            get
            {
                string r = ConfigurationManager.AppSettings["ImagesPath"];
                if (string.IsNullOrEmpty(r))
                    r = "imagesConfig.xml";

                return Path.IsPathRooted(r) ? r : Path.Combine(Application.StartupPath, r);
            }
        }
        public static string JavaDownloadUrl
        {
            get
            {
                // This value is returned without any path resolution.
                string r = ConfigurationManager.AppSettings["JavaDownloadUrl"];
                if(string.IsNullOrEmpty(r))
                    r = "https://www.java.com/fr/download/manual.jsp";

                return r;
            }
        }

        
    }
}
