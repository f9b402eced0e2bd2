namespace TormeLia.VirtualGauges
{
  public enum WINDOW_STATE_ACTION
  {
    /// <summary>
    /// Minimizes the gauge handler window itself.
    /// </summary>
    MINIMIZE_HANDLER,
    MINIMIZE_FIPS,
    MAXIMIZE_FIPS,
    TOGGLE_FIPS
  }
}
