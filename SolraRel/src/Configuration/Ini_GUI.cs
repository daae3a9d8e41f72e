/*
 * Saves and loads single control values in an XML file. The file is read again on every call, and
 * every save rewrites the whole file. Loading turns a missing file, a missing section or key, or
 * any read or parse error into an empty string. Saving throws on such errors. Saving finds or
 * creates the root, section and key elements in that order. Lookups go through findKey and
 * findChild.
 */
using System;
using System.IO;
using System.Xml;

namespace SolraRel.Configuration
{
    /// <summary>
    /// Keeps values of the screens' controls between runs in an XML file:
    /// &lt;GUI&gt;&lt;Section name="..."&gt;&lt;Key name="..." value="..."/&gt;&lt;/Section&gt;&lt;/GUI&gt;.
    /// </summary>
    public class Ini_GUI
    {
        private readonly string _path;

        public Ini_GUI(string xmlPath)
        {
            _path = xmlPath;
        }

        /// <summary>The saved value of key in section, or an empty string.</summary>
        public string LoadControlDataFromFile(string section, string key)
        {
            try
            {
                if (!File.Exists(_path))
                    return string.Empty;
                XmlDocument doc = new XmlDocument();
                doc.Load(_path);
                XmlElement keyNode = findKey(doc, section, key);
                // A key element with no value attribute also gives an empty string.
                return keyNode == null ? string.Empty : keyNode.GetAttribute("value");
            }
            catch (Exception)
            {
                // Malformed XML or an unreadable file looks the same to callers as a key that was
                // never saved.
                return string.Empty;
            }
        }

        /// <summary>Saves value under section and key, creating the file as needed.</summary>
        public void SaveControlDataToFile(string section, string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            // An existing file that does not parse throws here, before anything is written.
            if (File.Exists(_path))
                doc.Load(_path);
            // Only an empty document gets a "GUI" root. An existing file whose root has another
            // name keeps that root, and sections are added under it.
            if (doc.DocumentElement == null)
                doc.AppendChild(doc.CreateElement("GUI"));
            XmlElement keyNode = findKey(doc, section, key);
            if (keyNode == null)
            {
                XmlElement sectionNode = findChild(doc.DocumentElement, "Section", section);
                if (sectionNode == null)
                {
                    sectionNode = doc.CreateElement("Section");
                    sectionNode.SetAttribute("name", section);
                    doc.DocumentElement.AppendChild(sectionNode);
                }
                keyNode = doc.CreateElement("Key");
                keyNode.SetAttribute("name", key);
                sectionNode.AppendChild(keyNode);
            }
            // A null value is stored as an empty string, so it loads back as "".
            keyNode.SetAttribute("value", value ?? string.Empty);
            doc.Save(_path);
        }

        private static XmlElement findKey(XmlDocument doc, string section, string key)
        {
            if (doc.DocumentElement == null)
                return null;
            XmlElement sectionNode = findChild(doc.DocumentElement, "Section", section);
            return sectionNode == null ? null : findChild(sectionNode, "Key", key);
        }

        private static XmlElement findChild(XmlElement parent, string tag, string name)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                // Tag and name match with case, and only the first match counts, so later
                // duplicates are never read or updated.
                if (element != null && element.Name == tag && element.GetAttribute("name") == name)
                    return element;
            }
            return null;
        }
    }
}
