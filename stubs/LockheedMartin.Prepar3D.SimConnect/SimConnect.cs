// Stand-in for the simulator's managed SimConnect client (LockheedMartin.Prepar3D.SimConnect.dll).
// It is not a simulator: calls are recorded in Calls, the constructor queues an open message, and
// system-state, data and client-data requests queue a reply (an empty string, or a default instance of
// the struct registered for the definition). As the real client does, each queued message is
// announced to the window given with UserEventWin32; ReceiveMessage raises what is queued.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace LockheedMartin.Prepar3D.SimConnect
{
  /// <summary>
  /// Each data request that is not NEVER queues exactly one reply, so a SECOND request or an ON_SET
  /// client-data request acts like a single answer here, whereas the real client keeps sending
  /// until the request is stopped; SetDataOnSimObject and SetClientData only record their call and
  /// never cause a reply, unlike the real client, where setting client data triggers any ON_SET
  /// request on it. Every other call is recorded and otherwise ignored, and no data, event or
  /// exception ever comes back from a simulator.
  /// </summary>
  public class SimConnect : IDisposable
  {
    public const uint SIMCONNECT_UNUSED = 0xFFFFFFFF;
    public const uint SIMCONNECT_OBJECT_ID_USER = 0;
    public const uint SIMCONNECT_GROUP_PRIORITY_HIGHEST = 1;
    public const uint SIMCONNECT_GROUP_PRIORITY_HIGHEST_MASKABLE = 10000000;

    public delegate void RecvOpenEventHandler(SimConnect sender, SIMCONNECT_RECV_OPEN data);
    public delegate void RecvQuitEventHandler(SimConnect sender, SIMCONNECT_RECV data);
    public delegate void RecvExceptionEventHandler(SimConnect sender, SIMCONNECT_RECV_EXCEPTION data);
    public delegate void RecvEventEventHandler(SimConnect sender, SIMCONNECT_RECV_EVENT data);
    public delegate void RecvEventFilenameEventHandler(SimConnect sender, SIMCONNECT_RECV_EVENT_FILENAME data);
    public delegate void RecvSystemStateEventHandler(SimConnect sender, SIMCONNECT_RECV_SYSTEM_STATE data);
    public delegate void RecvSimobjectDataEventHandler(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA data);
    public delegate void RecvClientDataEventHandler(SimConnect sender, SIMCONNECT_RECV_CLIENT_DATA data);

    public event RecvOpenEventHandler OnRecvOpen;
    // Quit, exceptions and events come only from a simulator, so the stand-in never raises them.
#pragma warning disable CS0067
    public event RecvQuitEventHandler OnRecvQuit;
    public event RecvExceptionEventHandler OnRecvException;
    public event RecvEventEventHandler OnRecvEvent;
    public event RecvEventFilenameEventHandler OnRecvEventFilename;
#pragma warning restore CS0067
    public event RecvSystemStateEventHandler OnRecvSystemState;
    public event RecvSimobjectDataEventHandler OnRecvSimobjectData;
    public event RecvClientDataEventHandler OnRecvClientData;

    /// <summary>
    /// Every call made, as "Name(arg, ...)", in order.
    /// </summary>
    public readonly List<string> Calls = new List<string>();

    private readonly Queue<Action> pending = new Queue<Action>();
    private readonly Dictionary<(Type, Enum), Type> structs = new Dictionary<(Type, Enum), Type>();
    private readonly IntPtr window;
    private readonly uint userEvent;

    [DllImport("user32.dll")]
    private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

    public SimConnect(string szName, IntPtr hWnd, uint UserEventWin32, WaitHandle hEventHandle, uint ConfigIndex)
    {
      Record("SimConnect", szName);
      window = hWnd;
      userEvent = UserEventWin32;
      SIMCONNECT_RECV_OPEN open = new SIMCONNECT_RECV_OPEN { szApplicationName = "SimConnect stand-in" };
      Queue(() => OnRecvOpen?.Invoke(this, open));
    }

    private void Queue(Action message)
    {
      pending.Enqueue(message);
      if (window != IntPtr.Zero) PostMessage(window, userEvent, IntPtr.Zero, IntPtr.Zero);
    }

    private void Record(string name, params object[] args)
    {
      Calls.Add(name + "(" + string.Join(", ", args) + ")");
    }

    /// <summary>
    /// Raises the messages queued before this call, oldest first.
    /// </summary>
    public void ReceiveMessage()
    {
      for (int n = pending.Count; n > 0; n--)
      {
        pending.Dequeue()();
      }
    }

    public void SubscribeToSystemEvent(Enum EventID, string SystemEventName) => Record("SubscribeToSystemEvent", EventID, SystemEventName);

    public void MapClientEventToSimEvent(Enum EventID, string EventName) => Record("MapClientEventToSimEvent", EventID, EventName);

    public void AddClientEventToNotificationGroup(Enum GroupID, Enum EventID, bool bMaskable) => Record("AddClientEventToNotificationGroup", GroupID, EventID, bMaskable);

    public void SetNotificationGroupPriority(Enum GroupID, uint uPriority) => Record("SetNotificationGroupPriority", GroupID, uPriority);

    public void TransmitClientEvent(uint ObjectID, Enum EventID, uint dwData, Enum GroupID, SIMCONNECT_EVENT_FLAG Flags) => Record("TransmitClientEvent", ObjectID, EventID, dwData, GroupID, Flags);

    public void AddToDataDefinition(Enum DefineID, string DatumName, string UnitsName, SIMCONNECT_DATATYPE DatumType, float fEpsilon, uint DatumID) => Record("AddToDataDefinition", DefineID, DatumName, UnitsName, DatumType, fEpsilon, DatumID);

    public void RegisterDataDefineStruct<T>(Enum dwID)
    {
      RegisterStruct<SIMCONNECT_RECV_SIMOBJECT_DATA, T>(dwID);
    }

    /// <summary>
    /// Replies of kind RECV to definition dwID carry a T in dwData.
    /// </summary>
    public void RegisterStruct<RECV, T>(Enum dwID) where RECV : SIMCONNECT_RECV
    {
      Record("RegisterStruct", typeof(RECV).Name, typeof(T).Name, dwID);
      structs[(typeof(RECV), dwID)] = typeof(T);
    }

    public void SetDataOnSimObject(Enum DefineID, uint ObjectID, SIMCONNECT_DATA_SET_FLAG Flags, object pDataSet) => Record("SetDataOnSimObject", DefineID, ObjectID, Flags, pDataSet);

    public void RequestSystemState(Enum RequestID, string szState)
    {
      Record("RequestSystemState", RequestID, szState);
      SIMCONNECT_RECV_SYSTEM_STATE reply = new SIMCONNECT_RECV_SYSTEM_STATE { dwRequestID = Convert.ToUInt32(RequestID), szString = "" };
      Queue(() => OnRecvSystemState?.Invoke(this, reply));
    }

    public void RequestDataOnSimObject(Enum RequestID, Enum DefineID, uint ObjectID, SIMCONNECT_PERIOD Period, SIMCONNECT_DATA_REQUEST_FLAG Flags, uint origin, uint interval, uint limit)
    {
      Record("RequestDataOnSimObject", RequestID, DefineID, ObjectID, Period, Flags, origin, interval, limit);
      // The real client sends repeated replies for SECOND; this stub returns after queuing a
      // single reply.
      if (Period == SIMCONNECT_PERIOD.NEVER) return;
      SIMCONNECT_RECV_SIMOBJECT_DATA reply = new SIMCONNECT_RECV_SIMOBJECT_DATA { dwRequestID = Convert.ToUInt32(RequestID), dwData = Reply<SIMCONNECT_RECV_SIMOBJECT_DATA>(DefineID) };
      Queue(() => OnRecvSimobjectData?.Invoke(this, reply));
    }

    public void MapClientDataNameToID(string szClientDataName, Enum ClientDataID) => Record("MapClientDataNameToID", szClientDataName, ClientDataID);

    public void CreateClientData(Enum ClientDataID, uint dwSize, SIMCONNECT_CREATE_CLIENT_DATA_FLAG Flags) => Record("CreateClientData", ClientDataID, dwSize, Flags);

    public void AddToClientDataDefinition(Enum DefineID, uint dwOffset, uint dwSizeOrType, float fEpsilon, uint DatumID) => Record("AddToClientDataDefinition", DefineID, dwOffset, dwSizeOrType, fEpsilon, DatumID);

    public void SetClientData(Enum ClientDataID, Enum DefineID, SIMCONNECT_CLIENT_DATA_SET_FLAG Flags, uint dwReserved, object pDataSet) => Record("SetClientData", ClientDataID, DefineID, Flags, dwReserved, pDataSet);

    public void RequestClientData(Enum ClientDataID, Enum RequestID, Enum DefineID, SIMCONNECT_CLIENT_DATA_PERIOD Period, SIMCONNECT_CLIENT_DATA_REQUEST_FLAG Flags, uint origin, uint interval, uint limit)
    {
      Record("RequestClientData", ClientDataID, RequestID, DefineID, Period, Flags, origin, interval, limit);
      if (Period == SIMCONNECT_CLIENT_DATA_PERIOD.NEVER) return;
      SIMCONNECT_RECV_CLIENT_DATA reply = new SIMCONNECT_RECV_CLIENT_DATA { dwRequestID = Convert.ToUInt32(RequestID), dwData = Reply<SIMCONNECT_RECV_CLIENT_DATA>(DefineID) };
      Queue(() => OnRecvClientData?.Invoke(this, reply));
    }

    public void FlightSave(string szFileName, string szTitle, string szDescription, uint Flags) => Record("FlightSave", szFileName, szTitle, szDescription, Flags);

    // A definition without a registered struct yields only a uint, as the real client does.
    private object[] Reply<RECV>(Enum DefineID)
    {
      return new object[] { structs.TryGetValue((typeof(RECV), DefineID), out Type t) ? Activator.CreateInstance(t) : (object)0u };
    }

    /// <summary>
    /// The real Dispose closes the connection to the simulator; here it only records the call and
    /// drops any messages still queued.
    /// </summary>
    public void Dispose()
    {
      Record("Dispose");
      pending.Clear();
    }
  }

  public class SIMCONNECT_RECV
  {
  }

  public class SIMCONNECT_RECV_OPEN : SIMCONNECT_RECV
  {
    public string szApplicationName;
    public uint dwApplicationBuildMajor;
  }

  public class SIMCONNECT_RECV_EXCEPTION : SIMCONNECT_RECV
  {
    public uint dwException;
    public uint dwSendID;
  }

  public class SIMCONNECT_RECV_EVENT : SIMCONNECT_RECV
  {
    public uint uEventID;
    public uint dwData;
  }

  public class SIMCONNECT_RECV_EVENT_FILENAME : SIMCONNECT_RECV_EVENT
  {
    public string szFileName;
  }

  public class SIMCONNECT_RECV_SYSTEM_STATE : SIMCONNECT_RECV
  {
    public uint dwRequestID;
    public string szString;
  }

  public class SIMCONNECT_RECV_SIMOBJECT_DATA : SIMCONNECT_RECV
  {
    public uint dwRequestID;
    public object[] dwData;
  }

  public class SIMCONNECT_RECV_CLIENT_DATA : SIMCONNECT_RECV_SIMOBJECT_DATA
  {
  }

  public enum SIMCONNECT_DATATYPE
  {
    INT64 = 2,
    FLOAT64 = 4,
    STRING32 = 6,
    STRING64 = 7,
    STRING256 = 9
  }

  public enum SIMCONNECT_PERIOD
  {
    NEVER = 0,
    ONCE = 1,
    SECOND = 4
  }

  [Flags]
  public enum SIMCONNECT_DATA_REQUEST_FLAG
  {
    DEFAULT = 0,
    TAGGED = 2
  }

  public enum SIMCONNECT_DATA_SET_FLAG
  {
    DEFAULT = 0
  }

  [Flags]
  public enum SIMCONNECT_EVENT_FLAG
  {
    DEFAULT = 0,
    GROUPID_IS_PRIORITY = 0x10
  }

  public enum SIMCONNECT_CREATE_CLIENT_DATA_FLAG
  {
    DEFAULT = 0
  }

  public enum SIMCONNECT_CLIENT_DATA_PERIOD
  {
    NEVER = 0,
    ON_SET = 3
  }

  public enum SIMCONNECT_CLIENT_DATA_REQUEST_FLAG
  {
    DEFAULT = 0
  }

  public enum SIMCONNECT_CLIENT_DATA_SET_FLAG
  {
    DEFAULT = 0
  }
}
