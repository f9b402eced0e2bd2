using System.Globalization;
using System.Text.RegularExpressions;

namespace TormeLia.WebAPI.FlightPlans
{
  public class FlightPlanWaypoint
  {
    public string id;
    public string type;
    public double lat;
    public double lon;
    public double alt;

    public FlightPlanWaypoint(string id, string type, string lat, string lon, string alt)
    {
      this.id = id;
      this.type = type;
      this.lat = ParseCoordinate(lat);
      this.lon = ParseCoordinate(lon);
      this.alt = double.Parse(alt.Trim(), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A saved flight's "waypoint.N" value: region, ident, airport, name, type, lat, lon, alt, ...
    /// User waypoints have no ident, so the name stands in for it.
    /// </summary>
    public static FlightPlanWaypoint FromSavedValue(string value)
    {
      string[] f = value.Split(',');
      string id = f[1].Trim().Length > 0 ? f[1].Trim() : f[3].Trim();
      return new FlightPlanWaypoint(id, f[4].Trim(), f[5], f[6], f[7]);
    }

    /// <summary>
    /// Reads "N47° 26' 58.20\"" (degrees, minutes, seconds) or "W122° 18.68'" (degrees, decimal
    /// minutes); S and W are negative.
    /// </summary>
    public static double ParseCoordinate(string text)
    {
      text = text.Trim();
      double value = 0;
      double scale = 1;
      foreach (Match m in Regex.Matches(text, @"\d+(\.\d+)?"))
      {
        value += double.Parse(m.Value, CultureInfo.InvariantCulture) / scale;
        scale *= 60;
      }
      return text.StartsWith("S") || text.StartsWith("W") ? -value : value;
    }
  }
}
