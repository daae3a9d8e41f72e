using System;
using System.IO;
using System.Xml.Linq;
using Logic.Enums;

namespace Logic.DataSource
{
    /// <summary>
    /// The user's settings, kept in a small XML file (WMConfiguration.xml) in the user's
    /// application data folder.
    /// </summary>
    public static class WMConfigurationXmlDataSource
    {
        const string ROOT = "WMConfiguration";
        const string LANGUAGE = "Language";

        static string FilePath
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WirelessManagerGUI"), "WMConfiguration.xml");
            }
        }

        /// <summary>
        /// The stored language, or NoLanguageSet when none is stored or the file can't be read.
        /// </summary>
        public static SupportedLanguages GetLanguage()
        {
            try
            {
                XElement language = XDocument.Load(FilePath).Root.Element(LANGUAGE);
                if (language != null)
                {
                    return (SupportedLanguages)Enum.Parse(typeof(SupportedLanguages), language.Value);
                }
            }
            catch
            {
            }
            return SupportedLanguages.NoLanguageSet;
        }

        public static void SetLanguage(SupportedLanguages language)
        {
            XDocument doc;
            try
            {
                doc = XDocument.Load(FilePath);
            }
            catch
            {
                doc = new XDocument(new XElement(ROOT));
            }
            doc.Root.SetElementValue(LANGUAGE, language.ToString());
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            doc.Save(FilePath);
        }
    }
}
