using System;
using System.Collections.Generic;
using System.IO;

namespace TormeLia.WebAPI.FlightPlans
{
  /// <summary>
  /// The active flight plan of a saved .flt flight: the "waypoint.N=" lines of its
  /// [ATC_ActiveFlightPlan.0] section. Other sections (such as [ATC_Aircraft.0]) are skipped.
  /// </summary>
  public class SavedSimText
  {
    public List<FlightPlanWaypoint> waypoints = new List<FlightPlanWaypoint>();

    public SavedSimText(string path)
    {
      bool inPlan = false;
      foreach (string raw in File.ReadAllLines(path))
      {
        string line = raw.Trim();
        if (line.StartsWith("["))
        {
          inPlan = line.Equals("[ATC_ActiveFlightPlan.0]", StringComparison.OrdinalIgnoreCase);
        }
        else if (inPlan && line.StartsWith("waypoint.", StringComparison.OrdinalIgnoreCase) && line.Contains("="))
        {
          waypoints.Add(FlightPlanWaypoint.FromSavedValue(line.Substring(line.IndexOf('=') + 1)));
        }
      }
    }
  }
}
