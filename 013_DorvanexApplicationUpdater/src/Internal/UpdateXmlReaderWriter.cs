/*
 * Writes the update manifest as XML and reads it back with LINQ to XML. Write and Read mirror each
 * other, so a manifest written by one loads through the other with the same timestamp, file list
 * and optional discontinuation notice.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// The manifest's XML:
	/// &lt;UpdateXml&gt;&lt;TimeStamp/&gt;&lt;UpdateFiles&gt;&lt;FileRecord FileName Size Md5 ContentHash/&gt;...&lt;/UpdateFiles&gt;
	/// &lt;Discontinuation&gt;&lt;NewSetupUri/&gt;&lt;Message/&gt;&lt;/Discontinuation&gt;&lt;/UpdateXml&gt;.
	/// ContentHash and Discontinuation (and each of its parts) are left out when null.
	/// </summary>
	internal static class UpdateXmlReaderWriter
	{
		public static void Write(UpdateXml xml, Stream stream)
		{
			// RoundtripKind keeps the DateTimeKind, so a UTC time is written with a trailing Z and
			// read back as UTC. A null ContentHash yields null content, which XElement skips, so
			// no attribute is written.
			var root = new XElement("UpdateXml",
				new XElement("TimeStamp", XmlConvert.ToString(xml.TimeStamp, XmlDateTimeSerializationMode.RoundtripKind)),
				new XElement("UpdateFiles", xml.UpdateFiles.Select(f => new XElement("FileRecord",
					new XAttribute("FileName", f.FileName),
					new XAttribute("Size", f.Size),
					new XAttribute("Md5", f.Md5),
					f.ContentHash != null ? new XAttribute("ContentHash", f.ContentHash) : null))));
			if (xml.Discontinuation != null)
			{
				// Each part becomes null when it is missing and is skipped, so both parts null
				// still writes an empty Discontinuation element. The Uri is written as
				// OriginalString, the text as it was given.
				root.Add(new XElement("Discontinuation",
					xml.Discontinuation.NewSetupUri != null ? new XElement("NewSetupUri", xml.Discontinuation.NewSetupUri.OriginalString) : null,
					xml.Discontinuation.Message != null ? new XElement("Message", xml.Discontinuation.Message) : null));
			}
			new XDocument(root).Save(stream);
		}

		public static UpdateXml Read(Stream stream)
		{
			// Required parts (root, TimeStamp, UpdateFiles, FileName, Size, Md5) are read through
			// .Value, so a manifest without any of them fails with an exception. ContentHash and
			// the parts of Discontinuation are optional.
			var root = XDocument.Load(stream).Element("UpdateXml");
			var result = new UpdateXml
			{
				TimeStamp = XmlConvert.ToDateTime(root.Element("TimeStamp").Value, XmlDateTimeSerializationMode.RoundtripKind),
				UpdateFiles = root.Element("UpdateFiles").Elements("FileRecord").Select(e => new FileRecord
				{
					FileName = e.Attribute("FileName").Value,
					Size = long.Parse(e.Attribute("Size").Value),
					Md5 = e.Attribute("Md5").Value,
					ContentHash = (string) e.Attribute("ContentHash")
				}).ToList()
			};
			var discontinuation = root.Element("Discontinuation");
			if (discontinuation != null)
			{
				// The string cast gives null for a missing element, so an absent NewSetupUri gives
				// a null Uri instead of an exception. A relative text is rejected by the Uri
				// constructor.
				var newSetupUri = (string) discontinuation.Element("NewSetupUri");
				result.Discontinuation = new Discontinuation(newSetupUri != null ? new Uri(newSetupUri) : null,
					(string) discontinuation.Element("Message"));
			}
			return result;
		}
	}
}
