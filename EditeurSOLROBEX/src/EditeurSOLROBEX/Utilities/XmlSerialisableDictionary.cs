using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EditeurSOLROBEX.Utilities
{
    /// <summary>
    /// Dictionnaire à clefs textuelles sérialisable en XML
    /// </summary>
    public class XmlSerialisableDictionary<T> : Dictionary<string, T>, IXmlSerializable where T : IXmlSerializable, new()
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            Clear();
            // Moves into the first XmlDico child; with none the dictionary stays empty and the
            // reader steps past its element (the end tag, or the empty element itself).
            if (!reader.ReadToDescendant("XmlDico"))
            {
                reader.Read();
                return;
            }

            while (reader.IsStartElement("XmlDico"))
            {
                string clef = string.Empty;
                // An entry without a Clef attribute is stored under an empty key.
                for (bool hasAttribute = reader.MoveToFirstAttribute(); hasAttribute; hasAttribute = reader.MoveToNextAttribute())
                {
                    if (reader.Name == "Clef")
                        clef = reader.Value;
                }
                // Returns from the attribute to the element so the value reads its content from
                // there.
                reader.MoveToContent();

                T valeur = new T();
                // The value reads its XmlDico element whole, closing tag included, so the loop
                // sees the next sibling.
                valeur.ReadXml(reader);
                // Add throws when two entries have the same key.
                Add(clef, valeur);
            }
            // Consumes the dictionary's own closing tag.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var kv in this)
            {
                writer.WriteStartElement("XmlDico");
                // Each entry becomes an XmlDico element, which is the name ReadXml looks for.
                writer.WriteAttributeString("Clef", kv.Key);
                kv.Value.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
