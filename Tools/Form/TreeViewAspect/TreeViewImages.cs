using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Tools.Form.TreeViewAspect
{
    /// <summary>
    /// Images des nœuds d'une arborescence, lues d'un fichier XML :
    /// &lt;images default="Images/Default.png"&gt;&lt;image name="S21.G00.30" file="Images/Salarie.png" /&gt;&lt;/images&gt;
    /// (chemins relatifs au fichier). Chaque image a une clef Guid, nom de l'image dans l'ImageList ;
    /// un nom sans entrée prend l'image par défaut. Sans fichier, il n'y a pas d'image.
    /// </summary>
    public class TreeViewImages
    {
        private readonly Dictionary<Guid, Image> images = new Dictionary<Guid, Image>();
        private readonly Dictionary<string, string> keys = new Dictionary<string, string>();
        private readonly string defaultKey;

        public TreeViewImages(string xmlConfigPath)
        {
            if (!System.IO.File.Exists(xmlConfigPath))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlConfigPath);
            string dir = Path.GetDirectoryName(Path.GetFullPath(xmlConfigPath));
            XmlElement root = doc.DocumentElement;
            if (root.HasAttribute("default"))
                defaultKey = Load(dir, root.GetAttribute("default"));
            foreach (XmlElement image in root.SelectNodes("image"))
                keys[image.GetAttribute("name")] = Load(dir, image.GetAttribute("file"));
        }

        private string Load(string dir, string file)
        {
            Guid key = Guid.NewGuid();
            images.Add(key, Image.FromFile(Path.Combine(dir, file)));
            return key.ToString();
        }

        public IEnumerable<KeyValuePair<Guid, Image>> ImagesWithKeys
        {
            get { return images; }
        }

        /// <summary>
        /// Clef de l'image d'un nom (code de sous-groupe ou nom de groupe).
        /// </summary>
        public string GetImageKey(string name)
        {
            string key;
            return keys.TryGetValue(name, out key) ? key : defaultKey;
        }
    }
}
