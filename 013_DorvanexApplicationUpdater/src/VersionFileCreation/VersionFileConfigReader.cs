/*
 * Builds a VersionFileConfig from an XML file whose root element is VersionFileConfig. Each child
 * of IncludeItems becomes a directory or file config item carrying its optional and content
 * attributes, and an optional Discontinuation element is validated and stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Dorvanex.ApplicationUpdater.VersionFileCreation
{
  using Internal;

  /// <summary>
  /// Read <see cref="VersionFileConfig"/> from xml file.
  /// </summary>
  internal static class VersionFileConfigReader
  {
    /// <summary>
    /// Read configuration from version creation configuration xml file.
    /// </summary> 
    /// <param name="path">
    /// Configuration xml file path.
    /// </param>
    public static VersionFileConfig Read(string path)
    {
      var result = new VersionFileConfig();
      var xml = XDocument.Load(path).Element("VersionFileConfig");

      ReadConfigItems(result, xml);

      return result;
    }

    private static void ReadConfigItems(VersionFileConfig config, XElement xml)
    {
      var includeItems = xml.Element("IncludeItems").Elements().Select(ReadConfigItem);

      config.IncludeItems.AddRange(includeItems);

      // At most one Discontinuation element is allowed, because SingleOrDefault throws on
      // duplicates; the same holds for its NewSetupUri and Message children.
      var discontinuationElement = xml.Elements("Discontinuation").SingleOrDefault();
      if (discontinuationElement != null)
      {
        var newSetupUriRaw = discontinuationElement.Elements("NewSetupUri").SingleOrDefault()?.Value;
        var message = discontinuationElement.Elements("Message").SingleOrDefault()?.Value;

        // Either a setup URI or a non-empty message is required, so a URI with no message is
        // accepted. new Uri expects an absolute URI string.
        if (newSetupUriRaw == null && string.IsNullOrEmpty(message))
        {
          throw new Exception(
            "Требуется либо ссылка на новый дистрибутив, либо сообщение о прекращении обновления.");
        }

        config.Discontinuation = new Discontinuation(newSetupUriRaw != null ? new Uri(newSetupUriRaw) : null, message);
      }
    }

    private static VersionFileConfigItem ReadConfigItem(XElement xml)
    {
      var result = CreateConfigItem(xml);

      // Missing attributes default to not optional and empty content; the optional value is
      // upper-cased before the comparison, so "true" and "True" both count.
      result.Optional = xml.GetOptionalAttributeValue("optional", e => e.ToUpper() == "TRUE", false);
      result.ContentType = xml.GetOptionalAttributeValue("content", e => e, string.Empty);

      return result;
    }

    private static VersionFileConfigItem CreateConfigItem(XElement xml)
    {
      // The element name picks the item type and the element text becomes the item path; any other
      // element name stops reading with an exception.
      if (xml.Name == "DirectoryItem")
      {
        return new DirectoryConfigItem(xml.Value);
      }
      else if (xml.Name == "FileItem")
      {
        return new FileConfigItem(xml.Value);
      }
      else
      {
        throw new Exception(string.Format("Неизвестный элемент файла конфигурации: {0}.", xml));
      }
    }
  }
}
