/*
 * Converts objects to and from XML text with XmlSerializer. GaugeSet.Load uses XmlDeserialize to
 * read GaugeList.xml into a FlightSimGaugeList.
 */
using System.IO;
using System.Xml.Serialization;

namespace TormeLia.SaitekPanels.XmlConfiguration
{
    public static class XmlTools
    {
        public static string XmlSerialize<T>(T value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                // The text is read inside the using block, before the writer is disposed.
                return writer.ToString();
            }
        }

        public static T XmlDeserialize<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
