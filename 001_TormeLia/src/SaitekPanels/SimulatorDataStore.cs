/*
 * Is one shared object of plain fields that PanelHandler fills from its simulator polls. Panels
 * read it when they write their displays and lights, for example the Multi Panel on its 100 ms
 * timer.
 */
namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// The cockpit values PanelHandler polls from the simulator; the panels show them on their
    /// displays and lights. Frequencies are in kHz as PanelHandler normalizes them.
    /// </summary>
    public class SimulatorDataStore
    {
        /// <summary>
        /// The property has no setter, so the instance is created once and never replaced. Writers
        /// and readers therefore always share the same object.
        /// </summary>
        public static SimulatorDataStore Instance { get; } = new SimulatorDataStore();

        /// <summary>
        /// Every field starts at false or zero. A panel initialized before the first poll therefore
        /// shows zeros with its lights off.
        /// </summary>
        public bool electricalMaster;
        public bool avionicsMaster;

        public double kohlsmannHg;
        public double kohlsmannMb;

        public double com1ActiveFrequency;
        public double com1StandbyFrequency;
        public double com2ActiveFrequency;
        public double com2StandbyFrequency;
        public double nav1ActiveFrequency;
        public double nav1StandbyFrequency;
        public double nav2ActiveFrequency;
        public double nav2StandbyFrequency;
        public double adf1ActiveFrequency;
        public double adf1StandbyFrequency;
        public double adf2ActiveFrequency;
        public double adf2StandbyFrequency;

        public double dme1Dist;
        public double dme1Speed;
        public double dme2Dist;
        public double dme2Speed;
        public long selectedDme;
        public double transponder;

        public bool com1Spacing8333;
        public bool com2Spacing8333;

        /// <summary>
        /// The Multi Panel packs these eight fields, autopilotOn through revHold, into its light
        /// byte as bits 0-7. For example, autopilotOn and altHold both true give 0x11.
        /// </summary>
        public bool autopilotOn;
        public bool altHold;
        public bool vsHold;
        public bool iasHold;
        public bool hdgHold;
        public bool navHold;
        public bool aprHold;
        public bool revHold;
        public bool atArmed;
        /// <summary>
        /// The Multi Panel rounds these values and shows the last five characters, right-aligned.
        /// For example, 12345.6 shows as 12346, and 123456 shows as 23456. A vssel of -500 becomes
        /// blank, minus, 5, 0, 0. vssel appears only in ALT and VS modes.
        /// </summary>
        public double altsel;
        public double vssel;
        public double iassel;
        public double hdgsel;
        public double crssel;

        public bool gearDamage;
        public bool gearRetractable;
        public double gearCenterPercent;
        public double gearLeftPercent;
        public double gearRightPercent;
        public int selectedEngineMask;

        public bool leftMagnetoOn_1;
        public bool rightMagnetoOn_1;
        public bool leftMagnetoOn_2;
        public bool rightMagnetoOn_2;
        public bool leftMagnetoOn_3;
        public bool rightMagnetoOn_3;
        public bool leftMagnetoOn_4;
        public bool rightMagnetoOn_4;

        public bool masterAlternator_1;
        public bool masterAlternator_2;
        public bool masterAlternator_3;
        public bool masterAlternator_4;
        public bool masterAvionics;

        public bool fuelPump_1;
        public bool fuelPump_2;
        public bool fuelPump_3;
        public bool fuelPump_4;

        public bool structDeice;
        public bool prop1Deice;
        public bool prop2Deice;
        public bool prop3Deice;
        public bool prop4Deice;

        public bool engine1Deice;
        public bool engine2Deice;
        public bool engine3Deice;
        public bool engine4Deice;

        public bool cowlFlap1Open;
        public bool cowlFlap2Open;
        public bool cowlFlap3Open;
        public bool cowlFlap4Open;

        public bool pitotHeat;
        public bool panelLights;
        public bool beaconLights;
        public bool navLights;
        public bool strobes;
        public bool taxiLights;
        public bool landingLights;
    }
}
