using System;
using System.IO;
using System.Xml.Serialization;
using TormeLia.SaitekPanels.XmlConfiguration;
using Xunit;

namespace TormeLia.Tests
{
  public class GaugeDefinitionTests
  {
    [Fact]
    public void ShippedGaugeListAndDefinitionLoad()
    {
      // As the program finds the gauges shipped beside it, and the gauge window loads a definition.
      GaugeSet set = GaugeSet.Load(Path.Combine(AppContext.BaseDirectory, "Gauges"));
      FlightSimGauge gauge = Assert.Single(set.config.GaugeList);
      Assert.Equal("Relative", gauge.RootFolder);
      Assert.Equal(new[] { "HEADING_BUG_INC", "HEADING_BUG_DEC" }, gauge.buttons.ConvertAll(b => b.Event));

      FileInfo file = new FileInfo(Path.Combine(set.baseFolder, gauge.File));
      GaugeDefinition def;
      using (StreamReader reader = new StreamReader(file.FullName))
        def = (GaugeDefinition)new XmlSerializer(typeof(GaugeDefinition)).Deserialize(reader);

      Assert.Equal("Heading", def.Name);
      Assert.True(File.Exists(Path.Combine(file.Directory.FullName, "1024", def.background.Name)));
      Assert.Equal(3, def.elements.Count);
      Assert.Equal("0 (A:PLANE HEADING DEGREES MAGNETIC, degrees) -", def.elements[0].Rotate.Value.RPN);
      Assert.Equal("(L:HeadingBugOffset, degrees)", def.elements[1].Roll.Value.RPN);
      Assert.Contains("(>L:HeadingBugOffset, degrees)", Assert.Single(def.updates).Script);
      Assert.All(new[] { def.elements[0].Image, def.elements[1].Image },
        image => Assert.True(File.Exists(Path.Combine(file.Directory.FullName, "1024", image.Name))));

      Area area = Assert.Single(Assert.Single(Assert.Single(def.mouses).areas).areas);
      Assert.Equal(80.0, area.Width);
      Assert.Equal("HEADING_BUG_INC", area.Click.Event);
      Assert.Equal("1", area.Click.Value.RPN);
      Assert.Equal("HEADING_BUG_DEC", area.Wheel.DownEvent);
    }
  }
}
