using System.Collections.Generic;
using HidLibrary;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// Saitek Flight Information Panel (USB 06A3:A2AE). It is found by the scan but PanelHandler
    /// leaves it out, so it maps no inputs and shows nothing from SimulatorDataStore.
    /// </summary>
    public class FlightInformationPanel : SaitekPanel
    {
        public FlightInformationPanel(HidDevice device) : base(device)
        {
        }

        public override void Initialize()
        {
        }

        public override List<SaitekEvent> GetDefaultAssignments()
        {
            return new List<SaitekEvent>();
        }

        protected override void ReportReceived(byte[] data)
        {
        }
    }
}
