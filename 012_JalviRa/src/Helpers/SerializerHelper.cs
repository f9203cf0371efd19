/*
 * Converts objects to and from XML text or XML files with XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace JalviRa.Helpers
{
    public static class SerializerHelper
    {
        public static string Serialize2String<T>(this T toSerialize)
        {
            // The serializer is built from the object's runtime type rather than T, so a derived
            // instance passed as its base type is written as the derived type. A null object
            // throws NullReferenceException here.
            XmlSerializer serializer = new XmlSerializer(toSerialize.GetType());
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, toSerialize);
            return writer.ToString();
        }

        public static T Deserialize4String<T>(this string iXml) where T : class
        {
            // Null, empty or whitespace text gives null instead of reaching XmlSerializer.
            if (iXml.IsNullOrWhitespace())
                return default(T);

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            object result;
            using (TextReader reader = new StringReader(iXml))
            {
                result = serializer.Deserialize(reader);
            }
            return (T)result;
        }

        public static void Serialize2File<T>(this T iObjectForSerialize, string iFileName)
        {
            // Unlike Serialize2String, this uses the static type T; File.Create overwrites an
            // existing file.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (Stream stream = File.Create(iFileName))
            {
                serializer.Serialize(stream, iObjectForSerialize);
            }
        }

        public static T Deserialize4File<T>(string iFileName) where T : class
        {
            // When File.Exists returns false, the error is an ArgumentOutOfRangeException carrying
            // the file name.
            if (!File.Exists(iFileName))
                throw new ArgumentOutOfRangeException("Файл " + iFileName + " не существует или недоступен для чтения");
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (Stream stream = File.OpenRead(iFileName))
            {
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
