using System.Collections.Generic;
using System.IO;

namespace EditeurSOLROBEX.Utilities
{
    /// <summary>
    /// Les noeuds dépliés de l'arbre d'un fichier, gardés à côté de lui (fichier ".expanded", une
    /// clef de noeud par ligne).
    /// </summary>
    public class ExpandedItems : HashSet<string>
    {
        private readonly string path;

        public ExpandedItems()
        {
        }

        public ExpandedItems(string dbPath)
        {
            path = dbPath + ".expanded";
        }

        public void Load()
        {
            Clear();
            if (path != null && File.Exists(path))
                UnionWith(File.ReadAllLines(path));
        }

        public void Save()
        {
            if (path != null)
                File.WriteAllLines(path, new List<string>(this).ToArray());
        }
    }
}
