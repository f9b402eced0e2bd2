using System.Collections.Generic;
using TormeLia.SaitekPanels;
using Xunit;

namespace TormeLia.Tests
{
    public class SaitekEventTests
    {
        private static SaitekEvent Assigned(SAITEK_EVENTS sevent, string eventName)
        {
            return new SaitekEvent(sevent, new SaitekFlightSimEvent("MultiPanel", eventName, "", 0, 1));
        }

        [Fact]
        public void ContainsMatchesTheSameInputAssignedToTheSameNames()
        {
            // PanelHandler_Load adds a panel's entry only when saitekEvents does not contain it.
            var saitekEvents = new List<SaitekEvent> { Assigned(SAITEK_EVENTS.MP_AP_BUTTON, "AP_MASTER") };
            var withVariable = Assigned(SAITEK_EVENTS.MP_ALT_INC, null);
            withVariable.setVariable = new SaitekFlightSimVariable { SimulatorVariableName = "AUTOPILOT ALTITUDE LOCK VAR" };
            saitekEvents.Add(withVariable);

            Assert.Contains(Assigned(SAITEK_EVENTS.MP_AP_BUTTON, "AP_MASTER"), saitekEvents);
            Assert.DoesNotContain(Assigned(SAITEK_EVENTS.MP_AP_BUTTON, "AUTOPILOT_ON"), saitekEvents);
            Assert.DoesNotContain(Assigned(SAITEK_EVENTS.MP_HDG_BUTTON, "AP_MASTER"), saitekEvents);
            Assert.DoesNotContain(new SaitekEvent(SAITEK_EVENTS.MP_AP_BUTTON, 1), saitekEvents);
            Assert.Contains(withVariable.Clone(), saitekEvents);
            Assert.DoesNotContain(Assigned(SAITEK_EVENTS.MP_ALT_INC, null), saitekEvents);
        }

        [Fact]
        public void CloneDoesNotShareTheEventOrVariable()
        {
            var original = Assigned(SAITEK_EVENTS.MP_ALT_INC, "AP_ALT_VAR_INC");
            original.setVariable = new SaitekFlightSimVariable { SimulatorVariableName = "AUTOPILOT ALTITUDE LOCK VAR" };

            var copy = original.Clone();
            copy.downEvent.ValueToSet = 5;
            copy.setVariable.ValueToSet = 5;

            Assert.Equal(original, copy);
            Assert.Equal(0, original.downEvent.ValueToSet);
            Assert.Equal(0, original.setVariable.ValueToSet);
        }
    }
}
