/*
 * Writes and reads objects as XML files with XmlSerializer; the type argument, not the runtime
 * type of obj, selects the serializer, and both open the file with FileShare.ReadWrite.
 */
using System.IO;
using System.Xml.Serialization;

namespace NORRAREL.Framework.Client.Update
{
    public class SerializerHelper
    {
        public static void Serialiaze<T>(string filePath, object obj)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");//不生成默认命名空间
            XmlSerializer xz = new XmlSerializer(typeof(T));
            using (Stream myFileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                xz.Serialize(myFileStream, obj, ns);
            }
        }

        public static T Deserialize<T>(string filePath) where T : class
        {
            XmlSerializer xs = new XmlSerializer(typeof(T));
            T model;
            using (Stream sreader = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // as T yields null instead of throwing when the result is not a T; malformed XML
                // still throws.
                model = xs.Deserialize(sreader) as T;
                sreader.Close();
            }
            return model;

        }
    }
}
