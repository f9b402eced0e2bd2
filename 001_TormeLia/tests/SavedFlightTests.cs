using System.IO;
using TormeLia.WebAPI.FlightPlans;
using Xunit;

namespace TormeLia.Tests
{
  public class SavedFlightTests
  {
    private static string WriteTemp(string text, string extension)
    {
      string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
      File.WriteAllText(path, text);
      return path;
    }

    [Fact]
    public void SavedSimTextReadsOnlyTheActiveFlightPlanSection()
    {
      string path = WriteTemp(
        "[ATC_Aircraft.0]\r\n" +
        "Waypoint.0=, XXXX, , XXXX, A, N10° 0.00', E10° 0.00', +000000.00, , , , , , NONE, 0, 0, -1, 0, 0, \r\n" +
        "[ATC_ActiveFlightPlan.0]\r\n" +
        "title=LSMD to LSZH\r\n" +
        "waypoint.0=, LSMD, , LSMD, A, N47° 23.92', E8° 38.89', +001448.50, , , , , , NONE, 0, 0, -1, 0, 0, \r\n" +
        "waypoint.1=, , , TIMECRUIS, U, S33° 30.00', W70° 45.00', +001900.00, , , , , , NONE, 0, 0, -1, 0, 0, \r\n" +
        "[Sim.0]\r\n" +
        "waypoint.2=, YYYY, , YYYY, A, N1° 0.00', E1° 0.00', +000000.00, \r\n", ".flt");
      try
      {
        SavedSimText plan = new SavedSimText(path);

        Assert.Equal(2, plan.waypoints.Count);
        Assert.Equal("LSMD", plan.waypoints[0].id);
        Assert.Equal("A", plan.waypoints[0].type);
        Assert.Equal(47 + 23.92 / 60, plan.waypoints[0].lat, 6);
        Assert.Equal(8 + 38.89 / 60, plan.waypoints[0].lon, 6);
        Assert.Equal(1448.5, plan.waypoints[0].alt);
        // a user waypoint has no ident and goes by its name; south and west are negative
        Assert.Equal("TIMECRUIS", plan.waypoints[1].id);
        Assert.Equal(-33.5, plan.waypoints[1].lat, 6);
        Assert.Equal(-70.75, plan.waypoints[1].lon, 6);
      }
      finally
      {
        File.Delete(path);
      }
    }

    [Fact]
    public void SavedSimXmlReadsOnlyTheActiveFlightPlanSection()
    {
      string path = WriteTemp(
        "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
        "<SimBase.Document Type=\"AceXML\" version=\"4,0\">\n" +
        "  <Flight.Sections>\n" +
        "    <Section Name=\"ATC_Aircraft.0\">\n" +
        "      <Property Name=\"waypoint.0\" Value=\", XXXX, , XXXX, A, N10° 0.00', E10° 0.00', +000000.00, \" />\n" +
        "    </Section>\n" +
        "    <Section Name=\"ATC_ActiveFlightPlan.0\">\n" +
        "      <Property Name=\"title\" Value=\"KSEA to KPDX\" />\n" +
        "      <Property Name=\"waypoint.0\" Value=\", KSEA, , KSEA, A, N47° 26.99', W122° 18.68', +000433.00, \" />\n" +
        "      <Property Name=\"waypoint.1\" Value=\"K1, BTG, , BTG, V, N45° 44.87', W122° 35.49', +000000.00, \" />\n" +
        "    </Section>\n" +
        "  </Flight.Sections>\n" +
        "</SimBase.Document>\n", ".fxml");
      try
      {
        SavedSimXml plan = new SavedSimXml(path);

        Assert.Equal(2, plan.waypoints.Count);
        Assert.Equal("KSEA", plan.waypoints[0].id);
        Assert.Equal(-(122 + 18.68 / 60), plan.waypoints[0].lon, 6);
        Assert.Equal(433, plan.waypoints[0].alt);
        Assert.Equal("BTG", plan.waypoints[1].id);
        Assert.Equal("V", plan.waypoints[1].type);
        Assert.Equal(45 + 44.87 / 60, plan.waypoints[1].lat, 6);
      }
      finally
      {
        File.Delete(path);
      }
    }
  }
}
