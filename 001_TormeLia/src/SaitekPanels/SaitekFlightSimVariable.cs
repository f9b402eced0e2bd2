using System;
using System.Xml.Serialization;
using LockheedMartin.Prepar3D.SimConnect;
using TormeLia.SimConnectDefinitions;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// A simulator variable a panel input writes. attachedDefinition is the data definition
    /// PanelHandler binds it to, and ValueToSet the value written; both are set at run time and
    /// not stored.
    /// </summary>
    public class SaitekFlightSimVariable : FlightSimVariable
    {
        public String Label;
        public String SimulatorVariableName;
        [XmlIgnore]
        public PanelHandler.DEFINITIONS attachedDefinition;
        [XmlIgnore]
        public double ValueToSet;

        /// <summary>
        /// The definition holds this one variable as a FLOAT64, matching PanelHandler.varValueStruct.
        /// </summary>
        public void Bind(SimConnect simconnect, PanelHandler.DEFINITIONS definition)
        {
            attachedDefinition = definition;
            simconnect.AddToDataDefinition(definition, SimulatorVariableName, Unit, SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
            simconnect.RegisterDataDefineStruct<PanelHandler.varValueStruct>(definition);
        }

        public SaitekFlightSimVariable Clone()
        {
            return (SaitekFlightSimVariable)MemberwiseClone();
        }
    }
}
