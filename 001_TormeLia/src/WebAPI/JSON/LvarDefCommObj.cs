using System.Collections.Generic;

namespace TormeLia.WebAPI.JSON
{
  /// <summary>
  /// The JSON exchanged with the simulator's helper module: collected L:var names, or event ids.
  /// </summary>
  public class LvarDefCommObj
  {
    public List<string> lvars;
    public List<string> events;
  }
}
