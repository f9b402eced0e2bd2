using System;
using System.Collections.Generic;

namespace TormeLia.SimConnectDefinitions
{
    /// <summary>
    /// The simulator variables in groups, and the simulator events, known to the program.
    /// </summary>
    public class FlightSimVariableList
    {
        private static FlightSimVariableList _instance;

        public static FlightSimVariableList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FlightSimVariableList();
                }

                return _instance;
            }
        }

        private const String LocalGroupLabel = "L:Vars";

        public List<FlightSimVariableGroup> groups = new List<FlightSimVariableGroup>();
        public List<FlightSimEvent> events = new List<FlightSimEvent>();

        private FlightSimVariableList()
        {
            GaugesH.MergeEvents(events);
        }

        /// <summary>
        /// Adds the L:var to the local variables group, unless that group holds it already.
        /// </summary>
        public void AddLocalSimvar(String name)
        {
            FlightSimVariableGroup group = new FlightSimVariableGroup(LocalGroupLabel);
            int index = groups.IndexOf(group);
            if (index < 0)
            {
                groups.Add(group);
            }
            else
            {
                group = groups[index];
            }
            if (!group.variables.Exists(v => v.Name.Equals(name)))
            {
                group.variables.Add(new FlightSimVariable(name, "number"));
            }
        }

        /// <summary>
        /// Sorts the groups by label and the variables of each group by name.
        /// </summary>
        public void SortLists()
        {
            groups.Sort();
            foreach (FlightSimVariableGroup group in groups)
            {
                group.variables.Sort((a, b) => a.Name.CompareTo(b.Name));
            }
        }
    }
}
