using System.Collections.Generic;
using System.Text;

namespace Tools
{
    /// <summary>
    /// Construit le filtre d'une boîte de dialogue de fichiers ("Libellé (*.ext)|*.ext|...").
    /// EveryCompatible ajoute en tête l'entrée de tous les formats compatibles, EveryFile ajoute
    /// en fin l'entrée de tous les fichiers.
    /// </summary>
    public class FileFilter
    {
        private readonly List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();

        public bool EveryCompatible { get; set; }

        public bool EveryFile { get; set; }

        /// <summary>
        /// Ajoute une entrée ; extension sans point (ex. "txt").
        /// </summary>
        public void Add(string description, string extension)
        {
            string pattern = "*." + extension;
            foreach (KeyValuePair<string, string> entry in entries)
            {
                if (entry.Value == pattern)
                    return;
            }
            entries.Add(new KeyValuePair<string, string>(description, pattern));
        }

        public void Add(FileFilter filter)
        {
            if (filter == null)
                return;
            foreach (KeyValuePair<string, string> entry in filter.entries)
                Add(entry.Key, entry.Value.Substring(2));
        }

        public string Filter
        {
            get
            {
                List<string> parts = new List<string>();
                if (EveryCompatible && entries.Count > 0)
                {
                    List<string> patterns = new List<string>();
                    foreach (KeyValuePair<string, string> entry in entries)
                        patterns.Add(entry.Value);
                    string all = string.Join(";", patterns.ToArray());
                    parts.Add("Tous les fichiers compatibles (" + all + ")|" + all);
                }
                foreach (KeyValuePair<string, string> entry in entries)
                    parts.Add(entry.Key + " (" + entry.Value + ")|" + entry.Value);
                if (EveryFile)
                    parts.Add("Tous les fichiers (*.*)|*.*");
                return string.Join("|", parts.ToArray());
            }
        }
    }
}
