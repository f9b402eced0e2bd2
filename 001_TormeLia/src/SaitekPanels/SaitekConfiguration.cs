using System.Collections.Generic;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// The stored settings of one panel, found by its device path. An empty saitekEvents list
    /// leaves the panel on its default assignments.
    /// </summary>
    public class SaitekConfiguration
    {
        public string id;
        public bool localMidiMode = false;
        public List<SaitekEvent> saitekEvents = new List<SaitekEvent>();
    }
}
