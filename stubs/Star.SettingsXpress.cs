// Stand-in for Star.SettingsXpress, a settings library that no registry serves: keys and their
// values kept in one plain XML file, with only the members this program calls.
namespace Star.SettingsXpress
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Xml;

    public static class SettingsFile
    {
        private static string fileName;
        private static XmlDocument document;

        /// <summary>The root key.</summary>
        public static SettingsKey Settings { get; private set; }

        /// <summary>Makes the file, and its folder, when absent, and loads it.</summary>
        public static void Create(string path)
        {
            fileName = path;
            if (!File.Exists(fileName))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                File.WriteAllText(fileName, "<Settings />");
            }
            document = new XmlDocument();
            document.Load(fileName);
            Settings = new SettingsKey(document.DocumentElement);
        }

        /// <summary>Writes the settings back to the file.</summary>
        public static void Update()
        {
            document.Save(fileName);
        }
    }

    public class SettingsKey
    {
        private readonly XmlElement element;

        internal SettingsKey(XmlElement element)
        {
            this.element = element;
        }

        /// <summary>The key at a "group/name" path, made when missing.</summary>
        public SettingsKey this[string path]
        {
            get
            {
                SettingsKey key = this;
                foreach (string name in path.Split('/'))
                {
                    key = key.CreateSubKey(name);
                }
                return key;
            }
        }

        public SettingsKey CreateSubKey(string name)
        {
            XmlElement child = element[name] ?? (XmlElement)element.AppendChild(element.OwnerDocument.CreateElement(name));
            return new SettingsKey(child);
        }

        public void StoreSetting(string name, string value) { Store(name, value); }
        public void StoreSetting(string name, int value) { Store(name, value); }
        public void StoreSetting(string name, bool value) { Store(name, value); }
        public void StoreSetting(string name, DateTime value) { Store(name, value); }
        public void StorePoint(string name, Point value) { Store(name, value); }
        public void StoreSize(string name, Size value) { Store(name, value); }
        public void StoreColor(string name, Color value) { Store(name, value); }

        public string GetSetting(string name, string defaultValue) { return Get(name, defaultValue); }
        public int GetSetting(string name, int defaultValue) { return Get(name, defaultValue); }
        public bool GetSetting(string name, bool defaultValue) { return Get(name, defaultValue); }
        public Point GetPoint(string name, Point defaultValue) { return Get(name, defaultValue); }
        public Size GetSize(string name, Size defaultValue) { return Get(name, defaultValue); }
        public Color GetColor(string name, Color defaultValue) { return Get(name, defaultValue); }

        /// <summary>Stores a value as text; a null value removes it.</summary>
        private void Store(string name, object value)
        {
            if (value == null)
            {
                element.RemoveAttribute(name);
            }
            else
            {
                element.SetAttribute(name, TypeDescriptor.GetConverter(value).ConvertToInvariantString(value));
            }
        }

        private T Get<T>(string name, T defaultValue)
        {
            XmlAttribute value = element.GetAttributeNode(name);
            return value == null ? defaultValue : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value.Value);
        }
    }
}
