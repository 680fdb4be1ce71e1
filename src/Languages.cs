using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MySQL_Manager
{
    /// <summary>
    /// Texts of the user interface, read once from languages.xml next to the executable: one
    /// "text" element per key, with one attribute per language (English, Polski).
    /// </summary>
    class Languages
    {
        private static Dictionary<string, XmlElement> texts;
        private static List<string> names;

        private static void Load()
        {
            if (texts != null)
                return;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Application.StartupPath + "\\languages.xml");
            texts = new Dictionary<string, XmlElement>();
            names = new List<string>();
            foreach (XmlElement text in doc.GetElementsByTagName("text"))
            {
                texts[text.GetAttribute("key")] = text;
                foreach (XmlAttribute attribute in text.Attributes)
                    if (attribute.Name != "key" && !names.Contains(attribute.Name))
                        names.Add(attribute.Name);
            }
        }

        /// <summary>
        /// The languages the file holds: every attribute name other than key, in file order.
        /// </summary>
        public static string[] Names()
        {
            Load();
            return names.ToArray();
        }

        /// <summary>
        /// The text of key in the named language; a key or language the file lacks gives the key.
        /// </summary>
        public static string Translate(string key, string language)
        {
            Load();
            XmlElement found;
            if (!texts.TryGetValue(key, out found) || language == null || !found.HasAttribute(language))
                return key;
            return found.GetAttribute(language);
        }
    }
}
