/*
 * Extension methods that return the first element, at any depth, with a given tag name. With no
 * match the list index yields null, so they return null.
 */
using System.Xml;

namespace Ralnodex.API.XML.Helpers
{
    static class XMLElementExtensions
    {
        public static XmlElement GetUniqueElementByTagName(this XmlElement element, string name)
        {
            return element.GetElementsByTagName(name)[0] as XmlElement;
        }

        public static XmlElement GetUniqueElementByTagName(this XmlDocument document, string name)
        {
            return document.GetElementsByTagName(name)[0] as XmlElement;
        }
    }
}
