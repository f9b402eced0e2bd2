using System;

namespace TormeLia.SimConnectDefinitions
{
    /// <summary>
    /// A simulator event as offered for assignment: its label (category), the simulator's event
    /// name, a description and the range of values it takes.
    /// </summary>
    public class FlightSimEvent
    {
        public String Label;
        public String SimulatorEventName;
        public String Description;
        public int MinValue;
        public int MaxValue;

        public FlightSimEvent()
        {
        }

        public FlightSimEvent(String label, String simulatorEventName, String description, int minValue, int maxValue)
        {
            Label = label;
            SimulatorEventName = simulatorEventName;
            Description = description;
            MinValue = minValue;
            MaxValue = maxValue;
        }
    }
}
