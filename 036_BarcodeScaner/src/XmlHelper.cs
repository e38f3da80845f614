/*
 * Reads and writes a settings object as an XML file.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace BarcodeScaner
{
    public static class XmlHelper
    {
        /// <summary>
        /// Reads the whole file as one T. The using block closes the reader even when Deserialize
        /// throws on XML that does not fit T.
        /// </summary>
        public static T XmlDeserializeFormFile<T>(string path, Encoding encoding)
        {
            using (StreamReader reader = new StreamReader(path, encoding))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static void XmlSerializeToFile(object o, string path, Encoding encoding)
        {
            // Passing false makes the writer overwrite an existing file instead of appending to
            // it.
            using (StreamWriter writer = new StreamWriter(path, false, encoding))
                new XmlSerializer(o.GetType()).Serialize(writer, o);
        }
    }
}
