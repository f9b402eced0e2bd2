using System;
using System.Xml.Serialization;
using TormeLia.SimConnectDefinitions;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// A simulator event assigned to a panel input. attachedEvent is the client event ID
    /// PanelHandler maps the name to, and ValueToSet the value sent with it; both are set at run
    /// time and not stored.
    /// </summary>
    public class SaitekFlightSimEvent : FlightSimEvent
    {
        [XmlIgnore]
        public PanelHandler.EVENTS attachedEvent;
        [XmlIgnore]
        public long ValueToSet;

        public SaitekFlightSimEvent()
        {
        }

        public SaitekFlightSimEvent(String label, String simulatorEventName, String description, int minValue, int maxValue)
            : base(label, simulatorEventName, description, minValue, maxValue)
        {
        }

        public SaitekFlightSimEvent Clone()
        {
            return (SaitekFlightSimEvent)MemberwiseClone();
        }
    }
}
