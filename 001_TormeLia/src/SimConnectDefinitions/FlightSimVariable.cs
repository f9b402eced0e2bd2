using System;

namespace TormeLia.SimConnectDefinitions
{
    /// <summary>
    /// A simulator variable by name and unit.
    /// </summary>
    public class FlightSimVariable
    {
        public String Name;
        public String Unit;

        public FlightSimVariable()
        {
        }

        public FlightSimVariable(String name, String unit)
        {
            Name = name;
            Unit = unit;
        }
    }
}
