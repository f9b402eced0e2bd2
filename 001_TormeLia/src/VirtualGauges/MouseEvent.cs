namespace TormeLia.VirtualGauges
{
  /// <summary>
  /// A click or wheel turn on a gauge area: the area's event, user script or inline script, and
  /// the value to send with it.
  /// </summary>
  public class MouseEvent
  {
    public string SimulatorEvent;
    public double ValueToSet;
  }
}
