using System.Xml.Serialization;

namespace TormeLia.VirtualGauges
{
  /// <summary>
  /// One gauge window of the desktop layout: the gauge's file and the window's position and size.
  /// </summary>
  public class DesktopFipDef
  {
    public string gaugeName;
    public double xPos;
    public double yPos;
    public double xSize;
    public double ySize;

    [XmlIgnore]
    public DesktopFIP myFip;
  }
}
