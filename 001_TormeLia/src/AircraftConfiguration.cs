using System;
using System.Collections.Generic;
using TormeLia.SaitekPanels;

namespace TormeLia
{
  /// <summary>
  /// The settings kept for one aircraft title. A configuration with loadFromMaster set takes its
  /// controls from the master configuration stored for the same air file.
  /// </summary>
  public class AircraftConfiguration
  {
    public string aircraftId;
    public string airFileId;
    public bool loadFromMaster = false;
    public Guid desktopGaugesTemplateGuid = Guid.Empty;
    public List<SaitekEvent> overrideSaitekEvents = new List<SaitekEvent>();
    public List<SaitekOverrideVariable> overrideSaitekVariables = new List<SaitekOverrideVariable>();
    public List<string> overrideSaitekPanelInMidiMode = new List<string>();

    public AircraftConfiguration()
    {
    }

    public AircraftConfiguration(string title, string airFileId)
    {
      aircraftId = title;
      this.airFileId = airFileId;
    }

    public void Clear()
    {
      overrideSaitekEvents.Clear();
      overrideSaitekVariables.Clear();
      overrideSaitekPanelInMidiMode.Clear();
    }

    /// <summary>
    /// Adds copies of the master's controls, so later changes to either side stay apart.
    /// </summary>
    public void CloneMergeControls(AircraftConfiguration master)
    {
      foreach (SaitekEvent evt in master.overrideSaitekEvents)
      {
        overrideSaitekEvents.Add(evt.Clone());
      }
      foreach (SaitekOverrideVariable var in master.overrideSaitekVariables)
      {
        overrideSaitekVariables.Add(new SaitekOverrideVariable { lVar = var.lVar, varId = var.varId });
      }
      overrideSaitekPanelInMidiMode.AddRange(master.overrideSaitekPanelInMidiMode);
    }

    public AircraftConfiguration CloneTo(string title)
    {
      AircraftConfiguration copy = new AircraftConfiguration(title, airFileId);
      copy.desktopGaugesTemplateGuid = desktopGaugesTemplateGuid;
      copy.CloneMergeControls(this);
      return copy;
    }
  }
}
