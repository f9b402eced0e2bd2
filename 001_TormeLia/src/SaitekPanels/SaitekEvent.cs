namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// A panel input with its value, as a panel queues it, or an input's assignment to a
    /// simulator event or variable, as a configuration stores it.
    /// </summary>
    public class SaitekEvent
    {
        public SAITEK_EVENTS sevent;
        public int uVal;
        public SaitekFlightSimEvent downEvent;
        public SaitekFlightSimVariable setVariable;

        public SaitekEvent()
        {
        }

        public SaitekEvent(SAITEK_EVENTS sevent, int uVal)
        {
            this.sevent = sevent;
            this.uVal = uVal;
        }

        public SaitekEvent(SAITEK_EVENTS sevent, SaitekFlightSimEvent downEvent)
        {
            this.sevent = sevent;
            this.downEvent = downEvent;
        }

        /// <summary>
        /// The event and variable are copied too, so binding or setting a value on the copy leaves
        /// the original alone.
        /// </summary>
        public SaitekEvent Clone()
        {
            var copy = (SaitekEvent)MemberwiseClone();
            if (downEvent != null) copy.downEvent = downEvent.Clone();
            if (setVariable != null) copy.setVariable = setVariable.Clone();
            return copy;
        }

        /// <summary>
        /// Equal when the same input is assigned to the same event and variable names, so two
        /// panels with the same assignment add it once.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is SaitekEvent other
                && sevent == other.sevent
                && downEvent?.SimulatorEventName == other.downEvent?.SimulatorEventName
                && setVariable?.SimulatorVariableName == other.setVariable?.SimulatorVariableName;
        }

        public override int GetHashCode()
        {
            return sevent.GetHashCode();
        }
    }
}
