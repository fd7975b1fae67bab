// Replacement for the XML-serializable dictionary: a Dictionary that XmlSerializer writes as
// <item><key>…</key><value>…</value></item> elements and reads back.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Nova.Xml.Serialization
{
    /// <summary>
    /// 可XML序列化的字典
    /// </summary>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private const string ITEM = "item";
        private const string KEY = "key";
        private const string VALUE = "value";

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
            {
                return;
            }
            reader.MoveToContent();
            while (reader.NodeType == XmlNodeType.Element)
            {
                reader.ReadStartElement(ITEM);
                reader.ReadStartElement(KEY);
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement(VALUE);
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                Add(key, value);
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            foreach (KeyValuePair<TKey, TValue> entry in this)
            {
                writer.WriteStartElement(ITEM);
                writer.WriteStartElement(KEY);
                keySerializer.Serialize(writer, entry.Key);
                writer.WriteEndElement();
                writer.WriteStartElement(VALUE);
                valueSerializer.Serialize(writer, entry.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
