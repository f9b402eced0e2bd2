using System;
using System.Collections.Generic;
using System.Xml;

namespace TormeLia.WebAPI.FlightPlans
{
  /// <summary>
  /// The active flight plan of a saved .fxml flight: the Property elements named "waypoint.N" in
  /// the Section named "ATC_ActiveFlightPlan.0", with the same values as a .flt file.
  /// </summary>
  public class SavedSimXml
  {
    public List<FlightPlanWaypoint> waypoints = new List<FlightPlanWaypoint>();

    public SavedSimXml(string path)
    {
      XmlDocument doc = new XmlDocument();
      doc.Load(path);
      foreach (XmlElement section in doc.GetElementsByTagName("Section"))
      {
        if (!section.GetAttribute("Name").Equals("ATC_ActiveFlightPlan.0", StringComparison.OrdinalIgnoreCase)) continue;
        foreach (XmlElement prop in section.GetElementsByTagName("Property"))
        {
          if (prop.GetAttribute("Name").StartsWith("waypoint.", StringComparison.OrdinalIgnoreCase))
          {
            waypoints.Add(FlightPlanWaypoint.FromSavedValue(prop.GetAttribute("Value")));
          }
        }
      }
    }
  }
}
