using System.Collections.Generic;
using System.Xml.Serialization;

namespace TormeLia.SaitekPanels.XmlConfiguration
{
    public class FlightSimGauge
    {
        /// <summary>
        /// The definition file; with RootFolder "Relative" it is found under the gauge set's folder,
        /// otherwise File is a full path.
        /// </summary>
        [XmlAttribute]
        public string File;

        [XmlAttribute]
        public string RootFolder;

        public List<FlightSimGaugeButton> buttons = new List<FlightSimGaugeButton>();

        [XmlIgnore]
        public string baseFolder;

        [XmlIgnore]
        public GaugeDefinition gaugeDef;
    }

    public class FlightSimGaugeButton
    {
        [XmlAttribute]
        public string Event;
    }

    public class FlightSimGaugeList
    {
        public List<FlightSimGauge> GaugeList = new List<FlightSimGauge>();
    }
}
