/*
 * Groups flight sim variables under a label; equality, hashing and sort order depend only on
 * Label, so groups with equal labels but different variables count as equal.
 */
using System;
using System.Collections.Generic;

namespace TormeLia.SimConnectDefinitions
{
    public class FlightSimVariableGroup : IEquatable<FlightSimVariableGroup>, IComparable<FlightSimVariableGroup>
    {
        public String Label;
        /// <summary>
        /// Starts empty; not used by Equals, GetHashCode or CompareTo.
        /// </summary>
        public List<FlightSimVariable> variables;

        public FlightSimVariableGroup(String label)
        {
            Label = label;
            variables = new List<FlightSimVariable>();
        }

        public override bool Equals(object obj)
        {
            return obj is FlightSimVariableGroup && Label.Equals(((FlightSimVariableGroup)obj).Label);
        }

        public override int GetHashCode()
        {
            return Label.GetHashCode();
        }

        int IComparable<FlightSimVariableGroup>.CompareTo(FlightSimVariableGroup other)
        {
            // Reached only through IComparable, as by List.Sort; String.CompareTo sorts by current
            // culture.
            return Label.CompareTo(other.Label);
        }

        bool IEquatable<FlightSimVariableGroup>.Equals(FlightSimVariableGroup other)
        {
            return Label.Equals(other.Label);
        }
    }
}
