using System.IO;

namespace TormeLia.SaitekPanels.XmlConfiguration
{
    /// <summary>
    /// The gauges of one folder, listed in its GaugeList.xml; config stays null when the list is
    /// missing.
    /// </summary>
    public class GaugeSet
    {
        public string baseFolder;
        public FlightSimGaugeList config;

        public static GaugeSet Load(string folder)
        {
            GaugeSet set = new GaugeSet();
            set.baseFolder = folder;
            string path = Path.Combine(folder, "GaugeList.xml");
            if (File.Exists(path))
                set.config = XmlTools.XmlDeserialize<FlightSimGaugeList>(File.ReadAllText(path));
            return set;
        }
    }
}
