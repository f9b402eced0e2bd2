using System;
using System.Collections.Generic;

namespace TormeLia.VirtualGauges
{
  /// <summary>
  /// A named desktop layout; aircraft configurations refer to it by guid.
  /// </summary>
  public class DesktopFipTemplate
  {
    public Guid guid;
    public string name;
    public List<DesktopFipDef> FipsList = new List<DesktopFipDef>();
  }
}
