using System;
using System.Collections.Generic;
using LockheedMartin.Prepar3D.SimConnect;

namespace TormeLia.SimConnector
{
  /// <summary>
  /// Maps each simulator event name once per connection and remembers the client event id it
  /// was mapped to.
  /// </summary>
  public class EventAssignmentCache
  {
    private static EventAssignmentCache instance;

    private SimConnect connection;
    private Dictionary<string, Enum> boundEvents = new Dictionary<string, Enum>();

    public static EventAssignmentCache Instance
    {
      get
      {
        if (instance == null)
        {
          instance = new EventAssignmentCache();
        }
        return instance;
      }
    }

    /// <summary>
    /// Returns the id the name is bound to: the one given on the first call for that name, the
    /// remembered one afterwards. A new connection starts with no names bound.
    /// </summary>
    public Enum BindEvent(SimConnect simconnect, string name, Enum id)
    {
      if (simconnect != connection)
      {
        connection = simconnect;
        boundEvents.Clear();
      }
      if (boundEvents.TryGetValue(name, out Enum bound))
      {
        return bound;
      }
      simconnect.MapClientEventToSimEvent(id, name);
      boundEvents.Add(name, id);
      return id;
    }
  }
}
