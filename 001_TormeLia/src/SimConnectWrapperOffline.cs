namespace TormeLia
{
  /// <summary>
  /// A connection for gauges without a simulator: with no SimConnect behind it nothing is sent.
  /// </summary>
  public class SimConnectWrapperOffline : SimConnectWrapper
  {
    public SimConnectWrapperOffline() : base(null)
    {
    }
  }
}
