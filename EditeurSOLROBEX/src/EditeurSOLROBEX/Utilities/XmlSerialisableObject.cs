using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EditeurSOLROBEX.Utilities
{
    /// <summary>
    /// This wraps any XmlSerializer-compatible T so it can be nested inside custom IXmlSerializable
    /// output.
    /// </summary>
    public class XmlSerialisableObject<T>: IXmlSerializable
    {
        public T Object { get; set; }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // This steps past the wrapper element so the XmlSerializer starts at the element of T,
            // then past the wrapper's end; an empty wrapper holds no object.
            bool isEmpty = reader.IsEmptyElement;
            reader.Read(); // read root element
            if (isEmpty)
                return;
            Object = (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            new XmlSerializer(typeof(T)).Serialize(writer, Object);
        }

        #endregion
    }
}
