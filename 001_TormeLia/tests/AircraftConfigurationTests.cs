using TormeLia;
using TormeLia.SaitekPanels;
using Xunit;

namespace TormeLia.Tests
{
  public class AircraftConfigurationTests
  {
    private static AircraftConfiguration Master()
    {
      AircraftConfiguration master = new AircraftConfiguration("Cessna Red", @"c172\c172.air");
      master.overrideSaitekEvents.Add(new SaitekEvent(SAITEK_EVENTS.MP_ALTSEL_SET, new SaitekFlightSimEvent("MultiPanel", "AP_ALT_VAR_SET_ENGLISH", "", 0, 1)));
      master.overrideSaitekVariables.Add(new SaitekOverrideVariable { lVar = "(L:AltSel, feet)", varId = SAITEK_VARIABLES.MP_ALT_SEL });
      master.overrideSaitekPanelInMidiMode.Add("panel-1");
      return master;
    }

    [Fact]
    public void GetConfigByAirfileIdSkipsConfigurationsLoadedFromAMaster()
    {
      Definitions profile = new Definitions();
      AircraftConfiguration master = Master();
      AircraftConfiguration linked = master.CloneTo("Cessna Blue");
      linked.loadFromMaster = true;
      profile.configDb.acConfigs.Add(linked);
      profile.configDb.acConfigs.Add(master);

      Assert.Same(master, profile.GetConfigByAirfileId(@"c172\c172.air"));
      Assert.Same(linked, profile.GetConfig("Cessna Blue"));

      master.loadFromMaster = true;
      Assert.Null(profile.GetConfigByAirfileId(@"c172\c172.air"));
    }

    [Fact]
    public void CloneToAndCloneMergeControlsCopyTheMastersControls()
    {
      AircraftConfiguration master = Master();

      AircraftConfiguration copy = master.CloneTo("Cessna Blue");
      Assert.Equal("Cessna Blue", copy.aircraftId);
      Assert.Equal(master.airFileId, copy.airFileId);
      Assert.NotSame(master.overrideSaitekEvents[0], copy.overrideSaitekEvents[0]);
      Assert.Equal(SAITEK_EVENTS.MP_ALTSEL_SET, copy.overrideSaitekEvents[0].sevent);
      Assert.NotSame(master.overrideSaitekVariables[0], copy.overrideSaitekVariables[0]);
      Assert.Equal("(L:AltSel, feet)", copy.overrideSaitekVariables[0].lVar);
      Assert.Equal(new[] { "panel-1" }, copy.overrideSaitekPanelInMidiMode);

      // A linked copy is cleared and merged again on each load, and the master keeps its controls.
      copy.Clear();
      Assert.Empty(copy.overrideSaitekEvents);
      copy.CloneMergeControls(master);
      Assert.Single(copy.overrideSaitekEvents);
      Assert.Single(copy.overrideSaitekVariables);
      Assert.Single(copy.overrideSaitekPanelInMidiMode);
      Assert.Single(master.overrideSaitekEvents);
    }
  }
}
