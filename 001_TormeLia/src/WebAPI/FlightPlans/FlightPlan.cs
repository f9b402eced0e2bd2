using System.Collections.Generic;
using System.Xml;

namespace TormeLia.WebAPI.FlightPlans
{
  /// <summary>
  /// A .pln flight plan: the ATCWaypoint elements of SimBase.Document/FlightPlan.FlightPlan.
  /// </summary>
  public class FlightPlan
  {
    public List<FlightPlanWaypoint> waypoints = new List<FlightPlanWaypoint>();

    public FlightPlan(string path)
    {
      XmlDocument doc = new XmlDocument();
      doc.Load(path);
      foreach (XmlElement wp in doc.SelectNodes("/SimBase.Document/FlightPlan.FlightPlan/ATCWaypoint"))
      {
        // WorldPosition is "lat,lon,alt"
        string[] pos = wp["WorldPosition"].InnerText.Split(',');
        waypoints.Add(new FlightPlanWaypoint(wp.GetAttribute("id"), wp["ATCWaypointType"]?.InnerText, pos[0], pos[1], pos[2]));
      }
    }
  }
}
