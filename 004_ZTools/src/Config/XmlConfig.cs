using System.IO;
using System.Xml.Serialization;

namespace ZTools.Config.XML
{
    /// <summary>Reads and writes a settings object as an XML file.</summary>
    public static class XmlConfig
    {
        public static T Load<T>(string path)
        {
            using (FileStream fs = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(fs);
            }
        }

        public static void Save<T>(string path, T settings)
        {
            using (FileStream fs = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(fs, settings);
            }
        }
    }
}
