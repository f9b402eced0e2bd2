using System.Collections.Generic;
using System.Xml.Serialization;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// The stored settings of one panel, found by its device path. An empty saitekEvents list
    /// leaves the panel on its default assignments.
    /// </summary>
    public class SaitekConfiguration
    {
        public string id;
        [XmlIgnore]
        public bool localMidiMode = false;
        public List<SaitekEvent> saitekEvents = new List<SaitekEvent>();
    }
}
