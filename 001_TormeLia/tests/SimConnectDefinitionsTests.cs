using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia.SimConnectDefinitions;
using TormeLia.Templates;
using Xunit;

namespace TormeLia.Tests
{
    public class SimConnectDefinitionsTests
    {
        [Fact]
        public void GetEventLiteral_NamesKnownIdAndNumbersUnknownId()
        {
            // 65536 + 0x0A1 has an entry; 65536 + 0x006 has none.
            Assert.Equal("THROTTLE_SET", EventIdList.Instance.GetEventLiteral(65697));
            Assert.Equal("#65542", EventIdList.Instance.GetEventLiteral(65542));
        }

        [Fact]
        public void EventList_HoldsEveryKnownEventOnceAsUndocumented()
        {
            List<FlightSimEvent> events = FlightSimVariableList.Instance.events;

            FlightSimEvent abort = Assert.Single(events, e => e.SimulatorEventName == "ABORT");
            Assert.Equal("Undocumented", abort.Label);
            Assert.Equal(events.Count, events.Select(e => e.SimulatorEventName).Distinct().Count());
        }

        [Fact]
        public void MergeEvents_KeepsEventAlreadyInListAndAddsNothingTwice()
        {
            List<FlightSimEvent> events = new List<FlightSimEvent> { new FlightSimEvent("Engine", "ABORT", "own", 0, 1) };

            GaugesH.MergeEvents(events);
            int count = events.Count;
            GaugesH.MergeEvents(events);

            Assert.Equal(count, events.Count);
            FlightSimEvent abort = Assert.Single(events, e => e.SimulatorEventName == "ABORT");
            Assert.Equal("Engine", abort.Label);
            Assert.Same(events[0], abort);
        }

        [Fact]
        public void VariableGroups_SortByLabel()
        {
            List<FlightSimVariableGroup> groups = new List<FlightSimVariableGroup>
            {
                new FlightSimVariableGroup("Lights"), new FlightSimVariableGroup("Autopilot"), new FlightSimVariableGroup("Engine")
            };

            groups.Sort();

            Assert.Equal(new[] { "Autopilot", "Engine", "Lights" }, groups.Select(g => g.Label));
        }

        [Fact]
        public void VariableGroups_AreEqualByLabelOnly()
        {
            FlightSimVariableGroup engine = new FlightSimVariableGroup("Engine");
            FlightSimVariableGroup other = new FlightSimVariableGroup("Engine");
            other.variables.Add(new FlightSimVariable("RPM", "rpm"));

            Assert.True(engine.Equals(other));
            Assert.True(((IEquatable<FlightSimVariableGroup>)engine).Equals(other));
            Assert.False(engine.Equals(new FlightSimVariableGroup("Lights")));
            Assert.False(engine.Equals("Engine"));
            Assert.Contains(other, new HashSet<FlightSimVariableGroup> { engine });
        }

        [Fact]
        public void TemplateDevices_AreTheSameDeviceByGuid()
        {
            Guid stick = Guid.NewGuid();
            List<TemplateDevice> devices = new List<TemplateDevice> { new TemplateDevice(0, "Stick", stick) };

            Assert.Contains(new TemplateDevice(1, "Renamed", stick), devices);
            Assert.True(devices[0].Equals((object)new TemplateDevice(1, "Renamed", stick)));
            Assert.Contains(new TemplateDevice(1, "Renamed", stick), new HashSet<TemplateDevice>(devices));
        }

        [Fact]
        public void TemplateDevices_DifferByGuidOnlyAndNeverEqualNull()
        {
            TemplateDevice stick = new TemplateDevice(0, "Stick", Guid.NewGuid());

            Assert.False(stick.Equals(new TemplateDevice(0, "Stick", Guid.NewGuid())));
            Assert.False(stick.Equals(null));
        }
    }
}
