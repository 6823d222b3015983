/*
 * Stand-in for the author's library Sunny.Lib (not served by any registry): reads, adds, replaces
 * and removes the nodes of an XML file found by XPath, with objects written by XmlSerializer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Sunny.Lib.Xml
{
    public static class XMLHelperUtility
    {
        /// <summary>
        /// The text of each node that the XPath matches.
        /// </summary>
        public static List<string> GetSpecialNodeValues(string xpath, string fileName)
        {
            return XMLHelper.Load(fileName).SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText).ToList();
        }
    }

    public static class XMLSerializerHelper
    {
        /// <summary>
        /// The first node that the XPath matches as a T, or null when none matches.
        /// </summary>
        public static T DeserializeByXPath<T>(string xpath, string fileName) where T : class
        {
            XmlNode node = XMLHelper.Load(fileName).SelectSingleNode(xpath);
            if (node == null)
                return null;
            using (XmlNodeReader reader = new XmlNodeReader(node))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }

    public static class XMLHelper
    {
        public static void Add<T>(T obj, string fileName, string parentXPath)
        {
            XmlDocument doc = Load(fileName);
            doc.SelectSingleNode(parentXPath).AppendChild(Serialize(doc, obj));
            doc.Save(fileName);
        }

        public static void Update<T>(T obj, string fileName, string xpath)
        {
            XmlDocument doc = Load(fileName);
            XmlNode node = doc.SelectSingleNode(xpath);
            node.ParentNode.ReplaceChild(Serialize(doc, obj), node);
            doc.Save(fileName);
        }

        public static void Delete(string fileName, string xpath)
        {
            XmlDocument doc = Load(fileName);
            foreach (XmlNode node in doc.SelectNodes(xpath).Cast<XmlNode>().ToList())
            {
                node.ParentNode.RemoveChild(node);
            }
            doc.Save(fileName);
        }

        internal static XmlDocument Load(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            return doc;
        }

        private static XmlNode Serialize<T>(XmlDocument doc, T obj)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            XmlDocument objDoc = new XmlDocument();
            using (XmlWriter writer = objDoc.CreateNavigator().AppendChild())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj, namespaces);
            }
            return doc.ImportNode(objDoc.DocumentElement, true);
        }
    }
}
