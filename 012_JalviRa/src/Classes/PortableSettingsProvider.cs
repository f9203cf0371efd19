/*
 * Keeps every setting in one XML file, by default in the program's base folder and named after the
 * executable. Derived classes can change the folder and the file name through the two virtual
 * methods. Each read and each save reloads the file from disk. Reading matches Setting elements by
 * their Name attribute, and saving updates or appends elements, then rewrites the whole file.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace JalviRa.Classes
{
    /// <summary>
    /// Хранит настройки приложения в XML-файле рядом с программой, а не в профиле пользователя.
    /// Файл: GetAppSettingsPath()\GetAppSettingsFilename(), по элементу Setting на каждое свойство.
    /// </summary>
    public class PortableSettingsProvider : SettingsProvider
    {
        public override string ApplicationName
        {
            get { return Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName); }
            // Assigned values are ignored, so the name always follows the running executable.
            set { }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            // When no name is given it falls back to Name, then to the type name, because
            // ProviderBase requires a non-empty name.
            base.Initialize(string.IsNullOrEmpty(name) ? Name ?? GetType().Name : name, config);
        }

        public virtual string GetAppSettingsPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public virtual string GetAppSettingsFilename()
        {
            return ApplicationName + ".settings";
        }

        private string SettingsFile
        {
            get { return Path.Combine(GetAppSettingsPath(), GetAppSettingsFilename()); }
        }

        private XDocument LoadSettings()
        {
            // A missing file reads as an empty Settings root, so the first reads return defaults.
            return File.Exists(SettingsFile) ? XDocument.Load(SettingsFile) : new XDocument(new XElement("Settings"));
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var settings = LoadSettings().Root;
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                // If two Setting elements share a name, the first one wins, both here and when
                // saving.
                var element = settings.Elements("Setting").FirstOrDefault(e => (string)e.Attribute("Name") == property.Name);
                values.Add(new SettingsPropertyValue(property)
                {
                    // Отсутствующее в файле значение берётся по умолчанию
                    SerializedValue = element != null ? element.Value : property.DefaultValue,
                    IsDirty = false
                });
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            var document = LoadSettings();
            foreach (SettingsPropertyValue value in collection)
            {
                var element = document.Root.Elements("Setting").FirstOrDefault(e => (string)e.Attribute("Name") == value.Name);
                if (element == null)
                    document.Root.Add(element = new XElement("Setting", new XAttribute("Name", value.Name)));
                // A null serialized value is written as empty text.
                element.Value = Convert.ToString(value.SerializedValue) ?? "";
            }
            // Creates the folder in case GetAppSettingsPath points to one that does not exist yet.
            Directory.CreateDirectory(GetAppSettingsPath());
            document.Save(SettingsFile);
        }
    }
}
