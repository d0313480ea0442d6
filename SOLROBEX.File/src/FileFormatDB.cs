using System.IO;
using System.Xml.Serialization;
using SOLROBEX.Database;

namespace SOLROBEX.File
{
    /// <summary>
    /// La base de travail (format natif) : le fichier en XML.
    /// </summary>
    public class FileFormatDB : FileFormatBase
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(Fichier));

        /// <summary>
        /// La base de travail n'a pas de générateur : generator n'est pas lu.
        /// </summary>
        public FileFormatDB(SOLROBEX.Norme.Generator generator)
        {
        }

        protected override Fichier ProcessImport(string filePath)
        {
            Fichier fichier;
            using (StreamReader reader = new StreamReader(filePath))
                fichier = (Fichier)serializer.Deserialize(reader);
            fichier.Attach(Norme, Errors);
            return fichier;
        }

        protected override bool ProcessExport(string filePath)
        {
            using (StreamWriter writer = new StreamWriter(filePath))
                serializer.Serialize(writer, Database);
            return true;
        }
    }
}
