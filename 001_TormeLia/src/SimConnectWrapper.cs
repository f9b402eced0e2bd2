/*
 * Wraps one SimConnect connection and forwards each call to it through the null-conditional
 * operator, so with Connect null every call does nothing and returns normally.
 * ScriptHandler.TransmitEvent reads Connect directly to skip sending while disconnected, and hands
 * the same object to EventAssignmentCache for mapping event names.
 */
using System;
using LockheedMartin.Prepar3D.SimConnect;

namespace TormeLia
{
  /// <summary>
  /// Holds one SimConnect connection and passes calls on to it. With a null Connect nothing is
  /// sent, which is how SimConnectWrapperOffline runs gauges without a simulator.
  /// </summary>
  public class SimConnectWrapper : IDisposable
  {
    /// <summary>
    /// Public and settable; every forwarded call goes to whatever object it holds at the time of
    /// the call.
    /// </summary>
    public SimConnect Connect;

    public SimConnectWrapper(SimConnect connect)
    {
      Connect = connect;
    }

    public void RequestDataOnSimObject(Enum requestId, Enum defineId, uint objectId, SIMCONNECT_PERIOD period, SIMCONNECT_DATA_REQUEST_FLAG flags)
    {
      // The trailing zeros are SimConnect's origin, interval and limit, so data comes on every
      // period from the first one and without end.
      Connect?.RequestDataOnSimObject(requestId, defineId, objectId, period, flags, 0, 0, 0);
    }

    public void RequestSystemState(Enum requestId, string state)
    {
      Connect?.RequestSystemState(requestId, state);
    }

    public void RequestClientData(Enum clientDataId, Enum requestId, Enum defineId, SIMCONNECT_CLIENT_DATA_PERIOD period, SIMCONNECT_CLIENT_DATA_REQUEST_FLAG flags)
    {
      // As for sim objects, the zeros ask for every period, from the first, with no limit.
      Connect?.RequestClientData(clientDataId, requestId, defineId, period, flags, 0, 0, 0);
    }

    public void SetClientData(Enum clientDataId, Enum defineId, SIMCONNECT_CLIENT_DATA_SET_FLAG flags, object data)
    {
      // The zero fills SimConnect's reserved argument.
      Connect?.SetClientData(clientDataId, defineId, flags, 0, data);
    }

    public void MapClientEventToSimEvent(Enum eventId, string eventName)
    {
      Connect?.MapClientEventToSimEvent(eventId, eventName);
    }

    public void AddClientEventToNotificationGroup(Enum groupId, Enum eventId, bool maskable)
    {
      Connect?.AddClientEventToNotificationGroup(groupId, eventId, maskable);
    }

    public void AddToDataDefinition(Enum defineId, string datumName, string unitsName, SIMCONNECT_DATATYPE datumType, float epsilon, uint datumId)
    {
      Connect?.AddToDataDefinition(defineId, datumName, unitsName, datumType, epsilon, datumId);
    }

    public void RegisterDataDefineStruct<T>(Enum defineId)
    {
      Connect?.RegisterDataDefineStruct<T>(defineId);
    }

    public void TransmitClientEvent(uint objectId, Enum eventId, uint data, Enum groupId, SIMCONNECT_EVENT_FLAG flags)
    {
      Connect?.TransmitClientEvent(objectId, eventId, data, groupId, flags);
    }

    public void FlightSave(string fileName, string title, string description, uint flags)
    {
      Connect?.FlightSave(fileName, title, description, flags);
    }

    public void Dispose()
    {
      Connect?.Dispose();
      // Clearing Connect makes every later call, and a second Dispose, do nothing.
      Connect = null;
    }
  }
}
