/*
 * Resolves where the editor finds its norms folder, its images configuration file and a download
 * address, each read from the application's appSettings with a built-in default when the key is
 * missing or empty.
 */
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace EditeurSOLROBEX
{
    public static class ConfigPaths
    {
        public static string Normes 
        {
            get
            {
                string path = ConfigurationManager.AppSettings["NormesDirectory"];
                if (string.IsNullOrEmpty(path))
                    path = "Normes";

                // Relative values are anchored to the executable's folder, so the default "Normes"
                // becomes the Normes subfolder next to the program; an absolute setting is
                // returned as is.
                return Path.IsPathRooted(path) ? path : Path.Combine(Application.StartupPath, path);
            }
        }

        public static string Images
        {
            get
            {
                string path = ConfigurationManager.AppSettings["ImagesPath"];
                if (string.IsNullOrEmpty(path))
                    path = "imagesConfig.xml";

                return Path.IsPathRooted(path) ? path : Path.Combine(Application.StartupPath, path);
            }
        }
        public static string JavaDownloadUrl
        {
            get
            {
                // Unlike the two paths, this value is returned as read, with no path resolution.
                string url = ConfigurationManager.AppSettings["JavaDownloadUrl"];
                if(string.IsNullOrEmpty(url))
                    url = "https://www.java.com/fr/download/manual.jsp";

                return url;
            }
        }

        
    }
}
