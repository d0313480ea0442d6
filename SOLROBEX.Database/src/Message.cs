using System;
using System.Xml.Serialization;
using SOLROBEX.Database.Properties;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Un message enregistré sur un sous-groupe (ou l'une de ses rubriques) : du logiciel qui a
    /// produit le fichier, d'un outil de contrôle, d'un compte rendu (CRM)...
    /// </summary>
    [Serializable]
    [XmlType(Namespace = Fichier.XmlNamespace)]
    public class Message
    {
        [XmlAttribute]
        public MessageType Type { get; set; }

        [XmlAttribute]
        public MessageSource Source { get; set; }

        [XmlAttribute]
        public string Tool { get; set; }

        /// <summary>
        /// Code de la rubrique visée, vide pour le sous-groupe.
        /// </summary>
        [XmlAttribute]
        public string Rubrique { get; set; }

        [XmlAttribute]
        public string Periode { get; set; }

        [XmlText]
        public string Text { get; set; }

        /// <summary>
        /// L'outil tel que le filtre des erreurs le nomme.
        /// </summary>
        [XmlIgnore]
        public string ToolName
        {
            get
            {
                switch (Source)
                {
                    case MessageSource.Generator:
                        return Resources.ErrorGenerator;
                    case MessageSource.Editor:
                        return Resources.ErrorEditor;
                    default:
                        return Tool ?? string.Empty;
                }
            }
        }
    }
}
