/*
 * Creates XML elements and attributes that all belong to one shared, lazily created XmlDocument,
 * so nodes made by separate calls can be appended to each other.
 */
using System;
using System.Xml;

namespace Ralnodex.API.XML.Helpers
{
    class XmlTagBuilder
    {
        private static XmlDocument _xmlDocument;

        private static XmlDocument xmlDocument
        {
            get { return _xmlDocument ?? (_xmlDocument = new XmlDocument()); } 
        }

        public static XmlElement CreateXmlElement(string name)
        {
            return xmlDocument.CreateElement(name);
        }

        public static XmlElement CreateXmlElement(string name, object value)
        {
            XmlElement xmlElement = CreateXmlElement(name);
            // Any value becomes text via Convert.ToString, and null becomes an empty string, so
            // the element is written empty, as with a missing security code.
            xmlElement.InnerText = Convert.ToString(value);

            return xmlElement;
        }

        public static XmlAttribute CreateXmlAttribute(string name)
        {
            return xmlDocument.CreateAttribute(name);
        }

        public static XmlAttribute CreateXmlAttribute(string name, string value)
        {
            XmlAttribute xmlAttribute = CreateXmlAttribute(name);
            xmlAttribute.Value = value;

            return xmlAttribute;
        }
    }
}
