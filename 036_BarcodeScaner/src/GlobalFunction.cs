/*
 * Edits the camera SDK's settings file (Cfg\LogisticsBase.cfg, XML): LoadXml reads it, the node
 * and attribute helpers change it by path, SaveXml writes it back.
 */
using System.IO;
using System.Xml;

namespace BarcodeScaner
{
    public static class GlobalFunction
    {
        private static XmlDocument doc;
        private static string docPath;

        public static void LoadXml(string path)
        {
            docPath = path;
            doc = new XmlDocument();
            doc.Load(path);
        }

        public static void SaveXml()
        {
            doc.Save(docPath);
        }

        public static string GetParam(string path, string attribute)
        {
            XmlElement node = doc.SelectSingleNode(path) as XmlElement;
            return node == null ? "" : node.GetAttribute(attribute);
        }

        /// <summary>Sets attribute of the node at path; the last two arguments are unused.</summary>
        public static void SetParam(string path, string attribute, string value, string unused1, string unused2)
        {
            XmlElement node = doc.SelectSingleNode(path) as XmlElement;
            if (node != null) node.SetAttribute(attribute, value);
        }

        /// <summary>Adds the attribute to the node at path where it is missing.</summary>
        public static void AddXmlAttribute(string path, string attribute, string value)
        {
            XmlElement node = doc.SelectSingleNode(path) as XmlElement;
            if (node != null && !node.HasAttribute(attribute)) node.SetAttribute(attribute, value);
        }

        /// <summary>Adds a child node with one attribute under path where it is missing.</summary>
        public static void AddNode(string path, string name, string attribute, string value)
        {
            XmlNode parent = doc.SelectSingleNode(path);
            if (parent == null || parent.SelectSingleNode(name) != null) return;
            XmlElement node = doc.CreateElement(name);
            node.SetAttribute(attribute, value);
            parent.AppendChild(node);
        }

        public static void DeleteNode(string path, string name)
        {
            XmlNode parent = doc.SelectSingleNode(path);
            XmlNode node = parent == null ? null : parent.SelectSingleNode(name);
            if (node != null) parent.RemoveChild(node);
        }

        /// <summary>Removes the attribute from the node at path.</summary>
        public static void DeleteNodeCharacter(string path, string attribute)
        {
            XmlElement node = doc.SelectSingleNode(path) as XmlElement;
            if (node != null) node.RemoveAttribute(attribute);
        }

        /// <summary>Renames the attribute oldName of the node at path to newName, keeping its value.</summary>
        public static void setNodeAttributeName(string path, string oldName, string newName)
        {
            XmlElement node = doc.SelectSingleNode(path) as XmlElement;
            if (node == null || !node.HasAttribute(oldName)) return;
            node.SetAttribute(newName, node.GetAttribute(oldName));
            node.RemoveAttribute(oldName);
        }

        public static void DoAbsoluteDeleteFile(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }
    }
}
