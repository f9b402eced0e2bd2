/*
 * Runs a hidden one-pixel form that owns a SimConnect connection to the simulator and links it to
 * the Saitek panels taken from MainWindow. On Load the form connects through its window handle,
 * registers the polled data definitions, builds the panel assignment list and binds each simulator
 * event or variable name to a numeric ID, then starts the panels and two WinForms timers. The data
 * timer asks for one USER_DATA snapshot at a time. Replies arrive through DefWndProc and
 * ReceiveMessage and are copied into the shared SimulatorDataStore, with aircraft-specific
 * local-variable overrides applied last. The display timer drains the panel event queue and turns
 * each event into a SimConnect event, a script call or a data write, trying the loaded aircraft's
 * overrides first. Three public concurrent queues let other code post a refresh rate, a stop
 * request or a panel event.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LockheedMartin.Prepar3D.SimConnect;
using TormeLia.Scripting;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// Singleton form that receives SimConnect's notifications: the connection posts
    /// WM_USER_SIMCONNECT to its handle. Timer ticks and the SimConnect callbacks raised from
    /// DefWndProc therefore all run on the thread that owns this form. The three ConcurrentQueue
    /// fields are the members that other threads may post into.
    /// </summary>
    public class PanelHandler : Form
    {
        /// <summary>
        /// Request IDs passed to RequestDataOnSimObject and RequestSystemState. Replies carry the
        /// same value in dwRequestID, which simconnect_OnRecvSimobjectData switches on.
        /// </summary>
        public enum DATA_REQUESTS
        {
            NO_REQUEST,
            USER_DATA_LOOP,
            REQUEST_AC_DATA,
            SYSTEM_STATE
        };

        /// <summary>
        /// Data definition IDs. AC_DATA and USER_DATA are the two fixed definitions built in
        /// initDataRequest. Values from ASSIGNED_VARIABLE_BASE (1000) upward are handed out at run
        /// time by BindDefinition, one per distinct variable name, and ASSIGNED_VARIABLE_END (4999)
        /// marks the top of that reserved range.
        /// </summary>
        public enum DEFINITIONS
        {
            AC_DATA,
            USER_DATA,
            ASSIGNED_VARIABLE_BASE = 1000,
            ASSIGNED_VARIABLE_END = 4999
        };

        /// <summary>
        /// Client event IDs. PAUSE, FLIGHTLOAD and AIRCRAFTLOAD are subscribed system events.
        /// BindEvent assigns IDs from ASSIGNED_EVENT_BASE (1000) upward, one per mapped simulator
        /// event name, so a mapped event never shares a value with the three system events below
        /// it.
        /// </summary>
        public enum EVENTS
        {
            PAUSE,
            FLIGHTLOAD,
            AIRCRAFTLOAD,
            ASSIGNED_EVENT_BASE = 1000,
            ASSIGNED_EVENT_END = 1999
        };

        /// <summary>
        /// The only notification group. It is passed as the group argument whenever CallKeyAction
        /// transmits a client event.
        /// </summary>
        public enum NOTIFICATION_GROUPS
        {
            EVENT_GROUP
        };

        /// <summary>
        /// Receives the AC_DATA reply. Sequential layout with Pack = 1 and fixed 256-character ANSI
        /// strings lines the two fields up with the TITLE and CATEGORY entries added as STRING256
        /// in initDataRequest, in that order. title is the key used to look up the aircraft
        /// configuration.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct acStruct
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string title;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string category;
        };

        /// <summary>
        /// Receives each USER_DATA reply, filled field by field in declaration order. The list must
        /// match the AddToDataDefinition calls for USER_DATA one for one: every FLOAT64 entry is a
        /// double here and every INT64 entry a long, each 8 bytes with Pack = 1. Adding, removing
        /// or reordering a field without the matching definition change shifts every later value.
        /// Flag-like INT64 values become booleans by a &gt; 0 test when they are copied to the data
        /// store.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct userDataStruct
        {
            public double com1ActiveFrequency;
            public double com1StandbyFrequency;
            public double com2ActiveFrequency;
            public double com2StandbyFrequency;
            public double nav1ActiveFrequency;
            public double nav1StandbyFrequency;
            public double nav2ActiveFrequency;
            public double nav2StandbyFrequency;
            public double adf1ActiveFrequency;
            public double adf1StandbyFrequency;
            public double adf2ActiveFrequency;
            public double adf2StandbyFrequency;

            public double nav1DmeDist;
            public double nav1DmeSpeed;
            public double nav2DmeDist;
            public double nav2DmeSpeed;
            public long selectedDme;

            public long transponderCode;

            public double kohlsmannMb;
            public double kohlsmannHg;

            public long groundSpeed;
            public long simOnGround;

            public long electricalMaster;
            public long avionicsMaster;

            public double gearCenterPercent;
            public double gearLeftPercent;
            public double gearRightPercent;

            public long autopilotMaster;

            public long altitudeLock;
            public double altSel;

            public long verticalHold;
            public double vsSel;

            public long iasHold;
            public double iasSel;

            public long hdgHold;
            public double hdgSel;

            public long nav1Hold;
            public double nav1Sel;

            public long appHold;
            public long revHold;
            public long atArmed;

            public long gearRetractable;

            /// <summary>
            /// ENGINE CONTROL SELECT is read with unit Mask and later narrowed with Convert.ToInt32
            /// into selectedEngineMask.
            /// </summary>
            public long engineControlSelect;

            public long leftMagOn_1;
            public long rightMagOn_1;
            public long leftMagOn_2;
            public long rightMagOn_2;
            public long leftMagOn_3;
            public long rightMagOn_3;
            public long leftMagOn_4;
            public long rightMagOn_4;

            public long masterAlternator_1;
            public long masterAlternator_2;
            public long masterAlternator_3;
            public long masterAlternator_4;

            public long masterAvionics;

            public long fuelPump_1;
            public long fuelPump_2;
            public long fuelPump_3;
            public long fuelPump_4;

            public long structuralDeice;
            public long propDeice_1;
            public long propDeice_2;
            public long propDeice_3;
            public long propDeice_4;

            public long engineDeice_1;
            public long engineDeice_2;
            public long engineDeice_3;
            public long engineDeice_4;

            public long cowlFlapOpen_1;
            public long cowlFlapOpen_2;
            public long cowlFlapOpen_3;
            public long cowlFlapOpen_4;

            public long pitotHeat;

            public long panelLights;
            public long beaconLights;
            public long navLights;
            public long strobes;
            public long taxiLights;
            public long landingLights;

            public long gearDamage;

            public long comSpacing_1;
            public long comSpacing_2;
        }

        /// <summary>
        /// One-field layout used by SetKeyVariable. A single double is the whole payload written to
        /// any bound variable definition.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct varValueStruct
        {
            public double dValue;
        }

        public static string configDirSuffix = "_P3D_V5";

        /// <summary>
        /// Window message number handed to the SimConnect constructor. DefWndProc recognises
        /// SimConnect's notifications by this same constant.
        /// </summary>
        private const int WM_USER_SIMCONNECT = 0x476;

        /// <summary>
        /// Backing field of Instance. FormClosing sets it back to null, so the next Instance access
        /// constructs a new form and, once that form loads, a new connection.
        /// </summary>
        private static PanelHandler instance;

        /// <summary>
        /// Requested poll rates in hertz. DataTimer_Tick takes at most one per tick, discards 0 and
        /// sets the interval to 1000 / rate with integer division. For example, 20 gives 50 ms and
        /// 3 gives 333 ms.
        /// </summary>
        public readonly ConcurrentQueue<int> _refreshRateRequest = new ConcurrentQueue<int>();
        /// <summary>
        /// Stop requests. Only the presence of an item matters; neither timer reads its bool value.
        /// Both timers check this queue, and DefWndProc and the data-reply handler post to it when
        /// certain exceptions occur.
        /// </summary>
        public readonly ConcurrentQueue<bool> _stop = new ConcurrentQueue<bool>();
        /// <summary>
        /// Next data definition ID to hand out. BindDefinition post-increments it, so the first new
        /// variable name gets 1000 and the second gets 1001.
        /// </summary>
        private DEFINITIONS currentDef = DEFINITIONS.ASSIGNED_VARIABLE_BASE;
        /// <summary>
        /// Next client event ID. BindEvent post-increments it the same way, starting at 1000.
        /// </summary>
        private EVENTS currentEvent = EVENTS.ASSIGNED_EVENT_BASE;
        /// <summary>
        /// Maps a simulator event name to the ID already mapped for it. MapClientEventToSimEvent
        /// therefore runs once per name, even when defaults, several panels and aircraft overrides
        /// use the same event. Entries last for the life of the form, across aircraft changes.
        /// </summary>
        private Dictionary<string, EVENTS> eventCache = new Dictionary<string, EVENTS>();
        /// <summary>
        /// Same role for variable names and their data definition IDs, filled by BindDefinition.
        /// </summary>
        private Dictionary<string, DEFINITIONS> definitionCache = new Dictionary<string, DEFINITIONS>();

        /// <summary>
        /// Panels this form drives: MainWindow's list minus any FlightInformationPanel, rebuilt by
        /// ScanSaitek.
        /// </summary>
        private List<SaitekPanel> activeSaitekPanels = new List<SaitekPanel>();
        /// <summary>
        /// Panel input waiting for dispatch. DisplayTimer_Tick drains it completely on each tick,
        /// in arrival order, unless an exception ends the tick early.
        /// </summary>
        public readonly ConcurrentQueue<SaitekEvent> _SaitekEventQueue = new ConcurrentQueue<SaitekEvent>();

        private SimConnect simconnect;
        /// <summary>
        /// Shared store that every USER_DATA reply overwrites. DisplayTimer_Tick also reads altsel
        /// from it.
        /// </summary>
        private SimulatorDataStore dataStore = SimulatorDataStore.Instance;
        /// <summary>
        /// Reused buffer for SetKeyVariable; only dValue is sent.
        /// </summary>
        private varValueStruct varval;
        /// <summary>
        /// Most recent USER_DATA snapshot, kept after its values are copied into the data store.
        /// </summary>
        private userDataStruct currentAircraftData;

        /// <summary>
        /// When true, the next USER_DATA reply that finds a current aircraft configuration calls
        /// Initialize on every active panel and then clears the flag.
        /// </summary>
        private bool initializeSaitek = false;
        private Timer dataTimer;
        private Timer displayTimer;
        /// <summary>
        /// Set once a stop request is seen. From then on DefWndProc ignores every message, ordinary
        /// window messages included, and data replies are dropped. DataTimer_Tick also closes the
        /// form when it sees this flag.
        /// </summary>
        private bool AppIsStopping = false;
        /// <summary>
        /// Follows the simulator's Pause event. While it is true, DataTimer_Tick sends no USER_DATA
        /// requests.
        /// </summary>
        private bool simpaused = false;

        /// <summary>
        /// Configuration for the loaded aircraft, set from profile.GetConfig(title) on each AC_DATA
        /// reply. When it is null, only the default assignments apply and no local-variable
        /// overrides are read.
        /// </summary>
        private AircraftConfiguration currentConfig;
        private acStruct currentAircraftTitle;
        /// <summary>
        /// File name or string reported by the system-state and filename events, stored just before
        /// each AC_DATA request.
        /// </summary>
        private string airFile;

        /// <summary>
        /// Default assignment list built in PanelHandler_Load. Dispatch uses only the first entry
        /// whose sevent matches, so the order of this list decides which binding wins.
        /// </summary>
        private List<SaitekEvent> saitekEvents = new List<SaitekEvent>();
        private Definitions profile = Definitions.Instance;
        /// <summary>
        /// True while a USER_DATA request is outstanding; DataTimer_Tick sets it and the
        /// USER_DATA_LOOP reply clears it.
        /// </summary>
        private bool sclock = false;
        /// <summary>
        /// Number of ticks spent waiting on the outstanding request. It is reset to 0 by each reply
        /// and whenever the lock is dropped.
        /// </summary>
        private int scblock = 0;
        /// <summary>
        /// Builds the hidden form and both timers but starts nothing. The connection, panel setup
        /// and timer starts happen in PanelHandler_Load, which WinForms raises when the form is
        /// first shown. The display timer begins at 100 ms. The data timer interval is 1000 divided
        /// by the configured refresh rate with integer division, so 10 Hz gives 100 ms and 30 Hz
        /// gives 33 ms.
        /// </summary>
        private PanelHandler()
        {
            InitializeComponent();
            ShowInTaskbar = false;
            Width = 1;
            Height = 1;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Load += new EventHandler(PanelHandler_Load);
            FormClosing += new FormClosingEventHandler(PanelHandler_FormClosing);

            displayTimer = new Timer();
            displayTimer.Interval = 100;
            displayTimer.Tick += new EventHandler(DisplayTimer_Tick);

            dataTimer = new Timer();
            dataTimer.Interval = 1000 / profile.SimConnectRefreshRateHz;
            dataTimer.Tick += new EventHandler(DataTimer_Tick);
        }

        /// <summary>
        /// Creates the single form on first access. The returned form has no connection until it
        /// has been shown and its Load handler has run.
        /// </summary>
        public static PanelHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = new PanelHandler();

                return instance;
            }
        }

        /// <summary>
        /// Sends queued panel input to the simulator, then retunes its own interval. A stop request
        /// closes the form before any event is handled. Each event goes first to the loaded
        /// aircraft's overrideSaitekEvents and, only if no override handled it, to the default
        /// saitekEvents list. In both lists only the first entry whose sevent matches is used: its
        /// downEvent is preferred and its setVariable is the fallback. Any exception ends the tick
        /// silently and leaves the rest of the queue for the next tick.
        /// </summary>
        private void DisplayTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                var startTicks = DateTime.Now.Ticks;
                if (_stop.TryDequeue(out bool request))
                {
                    // Setting the flag before Close makes DefWndProc and the data handler ignore
                    // anything that arrives while the form is closing.
                    AppIsStopping = true;
                    displayTimer.Stop();
                    dataTimer.Stop();
                    Close();
                    return;
                }

                // While the stored altitude selection is negative, which can also come from a
                // local-variable override, each tick queues MP_ALTSEL_SET with value 0. That value
                // then goes through the normal dispatch below. The built-in default entry added
                // first in PanelHandler_Load handles it unless an aircraft override claims the
                // event.
                if (dataStore.altsel < 0)
                    _SaitekEventQueue.Enqueue(new SaitekEvent(SAITEK_EVENTS.MP_ALTSEL_SET, 0));

                while (_SaitekEventQueue.TryDequeue(out SaitekEvent evt))
                {
                    var wasProcessed = false;
                    // Overrides are consulted only when an aircraft configuration with an override
                    // list is loaded.
                    if (currentConfig != null && currentConfig.overrideSaitekEvents != null)
                    {
                        foreach (var control in currentConfig.overrideSaitekEvents)
                        {
                            if (control.sevent == evt.sevent)
                            {
                                if (control.downEvent != null)
                                {
                                    wasProcessed = true;
                                    // The panel value is written onto the binding object before
                                    // the call, so the binding keeps the last value sent through
                                    // it.
                                    control.downEvent.ValueToSet = evt.uVal;
                                    CallKeyAction(control.downEvent);
                                    break;
                                }
                                else if (control.setVariable != null)
                                {
                                    wasProcessed = true;
                                    control.setVariable.ValueToSet = evt.uVal;
                                    SetKeyVariable(control.setVariable);
                                    break;
                                }
                                // A matching override with neither binding stops the search
                                // without setting wasProcessed, so the default list below still
                                // receives the event. A default entry with neither binding leaves
                                // the event unhandled.
                                break;
                            }
                        }
                    }
                    if (!wasProcessed)
                    {
                        foreach (var control in saitekEvents)
                        {
                            if (control.sevent == evt.sevent)
                            {
                                if (control.downEvent != null)
                                {
                                    control.downEvent.ValueToSet = evt.uVal;
                                    CallKeyAction(control.downEvent);
                                    break;
                                }
                                else if (control.setVariable != null)
                                {
                                    control.setVariable.ValueToSet = evt.uVal;
                                    SetKeyVariable(control.setVariable);
                                    break;
                                }
                                break;
                            }
                        }
                    }
                }
                // The tick's own duration sets the next interval. The interval never drops below
                // 100 ms, and otherwise it follows the last measured duration whenever the two
                // differ by more than 10 ms.
                var duration = new TimeSpan(DateTime.Now.Ticks - startTicks);
                // && binds tighter than ||, so the test reads: duration below 100, or duration
                // below the interval and more than 10 ms away from it. With interval 100, a 20 ms
                // tick gives newInterval 100, equal to the current value, so nothing changes; a
                // 250 ms tick fails this test and the next one sets 250. With interval 250, a 30
                // ms tick resets it to 100, a 180 ms tick sets 180, and a 255 ms tick changes
                // nothing.
                if (duration.TotalMilliseconds < 100 || duration.TotalMilliseconds < displayTimer.Interval && Math.Abs(duration.TotalMilliseconds - displayTimer.Interval) > 10)
                {
                    // Convert.ToInt32 rounds the fractional milliseconds to the nearest whole
                    // number.
                    var newInterval = duration.TotalMilliseconds < 100 ? 100 : Convert.ToInt32(duration.TotalMilliseconds);
                    if (newInterval == displayTimer.Interval) return; //no need to rebuild a new timer
                    // Stopping and starting around the change restarts the countdown with the new
                    // interval.
                    displayTimer.Stop();
                    displayTimer.Interval = newInterval;
                    displayTimer.Start();
                }
                else if (duration.TotalMilliseconds > 100 && Math.Abs(duration.TotalMilliseconds - displayTimer.Interval) > 10)
                {
                    displayTimer.Stop();
                    displayTimer.Interval = Convert.ToInt32(duration.TotalMilliseconds);
                    displayTimer.Start();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends one bound event, routed only by SimulatorEventName. A name containing '-' runs
        /// through ScriptHandler as a named remote script with ValueToSet. A name starting with
        /// "(MIDI" runs as script code without the value. Any other name is transmitted to the user
        /// aircraft using the client event ID that BindEvent attached. The '-' test comes first, so
        /// a "(MIDI" string containing '-' goes to ExecuteRemoteScript. The script paths run even
        /// without a connection, while the SimConnect path is skipped when simconnect is null, for
        /// example after the simulator quits.
        /// </summary>
        private void CallKeyAction(SaitekFlightSimEvent keyEvent)
        {
            if (keyEvent == null) return;
            if (keyEvent.SimulatorEventName == null || keyEvent.SimulatorEventName.Length == 0) return;

            if (Definitions.TrackControls) Console.WriteLine("Key Event " + keyEvent.Label + " " + keyEvent.attachedEvent + " " + keyEvent.ValueToSet);

            if (keyEvent.SimulatorEventName.Contains("-"))
            {
                ScriptHandler.Instance.ExecuteRemoteScript(keyEvent.SimulatorEventName, keyEvent.ValueToSet);
                return;
            }
            if (keyEvent.SimulatorEventName.StartsWith("(MIDI"))
            {
                ScriptHandler.Instance.ExecuteRemoteScriptCode(keyEvent.SimulatorEventName);
                return;
            }
            // ValueToSet is converted to the unsigned 32-bit form that TransmitClientEvent takes;
            // for example, -1 becomes 4294967295.
            if(simconnect != null)
                simconnect.TransmitClientEvent(
                    SimConnect.SIMCONNECT_OBJECT_ID_USER, 
                    keyEvent.attachedEvent,
                    EncodeLong(keyEvent.ValueToSet), 
                    NOTIFICATION_GROUPS.EVENT_GROUP, 
                    SIMCONNECT_EVENT_FLAG.GROUPID_IS_PRIORITY);

        }

        /// <summary>
        /// Converts a signed value to its 32-bit two's-complement pattern. Non-negative values pass
        /// through unchanged. A negative value v becomes 2^32 + v, computed in long arithmetic
        /// through UInt32.MaxValue + 1L so the sum cannot overflow. For example, -1 gives
        /// 4294967295 and -100 gives 4294967196.
        /// </summary>
        private uint EncodeInt(int val)
        {
            if (val >= 0) return Convert.ToUInt32(val);
            return Convert.ToUInt32(UInt32.MaxValue + 1L + Convert.ToInt32(val));
        }

        /// <summary>
        /// Same mapping for a long. Results outside 0 to UInt32.MaxValue make Convert.ToUInt32
        /// throw OverflowException, which covers values above UInt32.MaxValue and values below
        /// -2^32.
        /// </summary>
        private uint EncodeLong(long val)
        {
            if (val >= 0) return Convert.ToUInt32(val);
            return Convert.ToUInt32(UInt32.MaxValue + 1L + Convert.ToInt64(val));
        }

        /// <summary>
        /// Writes ValueToSet to the user aircraft through the data definition that BindDefinition
        /// attached to the variable. The value always travels as the single double in varval.
        /// Without a connection, nothing is sent.
        /// </summary>
        private void SetKeyVariable(SaitekFlightSimVariable keyVar)
        {
            if (keyVar == null) return;
            if (Definitions.TrackControls) Console.WriteLine("Key Variable " + keyVar.Label + " " + keyVar.attachedDefinition + " " + keyVar.ValueToSet);

            if (simconnect != null)
            {
                varval.dValue = keyVar.ValueToSet;
                simconnect.SetDataOnSimObject(
                    keyVar.attachedDefinition,
                    SimConnect.SIMCONNECT_OBJECT_ID_USER,
                    SIMCONNECT_DATA_SET_FLAG.DEFAULT,
                    varval);
            }
        }

        /// <summary>
        /// Requests one USER_DATA snapshot when none is outstanding and applies a queued refresh
        /// rate. The stop check also looks at AppIsStopping, so a stop already recorded elsewhere
        /// closes the form here too. The request is asynchronous: its reply arrives later through
        /// DefWndProc and simconnect_OnRecvSimobjectData, which clears sclock. Exceptions are
        /// swallowed, so a failing request costs only this tick.
        /// </summary>
        private void DataTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (AppIsStopping || _stop.TryDequeue(out bool request))
                {
                    AppIsStopping = true;
                    displayTimer.Stop();
                    dataTimer.Stop();
                    Close();
                    return;
                }
                // While the simulator is paused, no request is sent and the wait counter does not
                // advance, so the lock state stays as it was until the pause ends.
                if (!simpaused)
                {
                    // Only one ONCE request for USER_DATA is kept in flight. sclock is set here
                    // and cleared when the USER_DATA_LOOP reply arrives. If no reply comes, the
                    // lock is dropped on the fourth following tick so polling resumes. A reply
                    // resets scblock, so each wait is counted from zero.
                    if (!sclock && simconnect != null)
                    {
                        // PERIOD.ONCE asks for a single reply. Repetition comes from this timer,
                        // so the poll rate is the timer rate rather than a SimConnect period.
                        simconnect.RequestDataOnSimObject(
                            DATA_REQUESTS.USER_DATA_LOOP,
                            DEFINITIONS.USER_DATA,
                            SimConnect.SIMCONNECT_OBJECT_ID_USER,
                            SIMCONNECT_PERIOD.ONCE,
                            SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT,
                            0,
                            0,
                            0);
                        sclock = true;
                    }
                    else
                    {
                        // This branch also runs when simconnect is null, for example after a quit;
                        // the counter then just cycles and no request goes out.
                        scblock++;
                        if (scblock > 3)
                        {
                            scblock = 0;
                            sclock = false;
                        }
                    }
                }

                // Only one queued rate is applied per tick, and a zero is dequeued and discarded
                // rather than divided by. For example, a rate of 4 gives a 250 ms interval.
                if (_refreshRateRequest.TryDequeue(out int refreshRatePerSec) && refreshRatePerSec != 0)
                {
                    dataTimer.Stop();
                    dataTimer.Interval = 1000 / refreshRatePerSec;
                    dataTimer.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tears down in a fixed order. The timers stop first so no tick uses the connection being
        /// disposed. The connection is then disposed and the panels disconnected, each with
        /// failures ignored so the later steps still run. Clearing instance lets Instance build a
        /// fresh form later, and the HARDWARE_FIP images held by ImageManager are released last.
        /// </summary>
        private void PanelHandler_FormClosing(object sender, FormClosingEventArgs e)
        {
            displayTimer.Stop();
            dataTimer.Stop();

            if (simconnect != null)
                try { simconnect.Dispose(); } catch { }

            try { StopSaitek(); } catch { }

            instance = null;
            ImageManager.Instance.ClearImages(IMAGE_REQUESTER.HARDWARE_FIP);
        }

        /// <summary>
        /// Brings the handler up in a fixed order: connect, register definitions and handlers,
        /// collect the panels, build and bind the default assignments, then start the panels and
        /// both timers. Any exception is logged and closes the form, which runs FormClosing. COM
        /// failures inside initDataRequest are caught there and do not stop the load.
        /// </summary>
        private void PanelHandler_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            sclock = false;

            try
            {
                simpaused = false;
                // Handle and WM_USER_SIMCONNECT route the connection's notifications to
                // DefWndProc. sclock was reset above, so the first data tick sends a request.
                simconnect = new SimConnect("LaaoPanelHandler", Handle, WM_USER_SIMCONNECT, null, 0);

                initDataRequest();
                // Panels must be collected before the assignment list is built from their
                // configurations.
                ScanSaitek();
                saitekEvents.Clear();
                // This built-in MP_ALTSEL_SET entry is added first, and dispatch takes the first
                // match. It therefore decides how the default list handles MP_ALTSEL_SET, whatever
                // the panels assign, and only an aircraft override can replace it.
                saitekEvents.Add(new SaitekEvent(SAITEK_EVENTS.MP_ALTSEL_SET, new SaitekFlightSimEvent("MultiPanel", "AP_ALT_VAR_SET_ENGLISH", "", 0, 1)));
                foreach (var panel in activeSaitekPanels)
                {
                    // A panel's own saved assignments are used when it has at least one; otherwise
                    // its GetDefaultAssignments list is used.
                    var events = (panel.myConfig != null && panel.myConfig.saitekEvents != null && panel.myConfig.saitekEvents.Count > 0) ? panel.myConfig.saitekEvents : panel.GetDefaultAssignments();
                    foreach (var evt in events)
                    {
                        // Contains uses the event type's equality, so an assignment already in the
                        // list is skipped. An entry whose downEvent and setVariable both have
                        // names passes both tests and is added twice; dispatch only reaches the
                        // first copy. An entry with neither name is not added.
                        if (!saitekEvents.Contains(evt))
                        {
                            if (evt.downEvent != null && evt.downEvent.SimulatorEventName != null && evt.downEvent.SimulatorEventName.Length > 0)
                                saitekEvents.Add(evt.Clone());
                            if (evt.setVariable != null && evt.setVariable.SimulatorVariableName != null && evt.setVariable.SimulatorVariableName.Length > 0)
                                saitekEvents.Add(evt.Clone());
                        }
                    }
                }

                // Every entry gets its numeric IDs before any event can be dispatched. Entries
                // whose event name is empty receive no event ID.
                foreach (var evt in saitekEvents)
                {
                    if (evt.downEvent != null) BindEvent(evt.downEvent);
                    if (evt.setVariable != null) BindDefinition(evt.setVariable);
                }

                // The timers start only after the panels are connected, so the first display tick
                // already finds panels and bindings in place.
                StartSaitek();
                dataTimer.Start();
                displayTimer.Start();
            }
            catch (Exception er)
            {
                Console.WriteLine("Error in PanelHandler Load: " + er.Message);
                Close();
            }
        }

        /// <summary>
        /// Data definition IDs are handed out from ASSIGNED_VARIABLE_BASE upward, one per variable
        /// name, and recorded in definitionCache. The enum reserves IDs up to
        /// ASSIGNED_VARIABLE_END.
        /// </summary>
        private void BindDefinition(SaitekFlightSimVariable simVar)
        {
            // A name that is already bound reuses its definition, so repeated names across panels
            // and aircraft overrides share one ID and Bind runs once per name.
            if (definitionCache.TryGetValue(simVar.SimulatorVariableName, out DEFINITIONS def))
            {
                simVar.attachedDefinition = def;
            }
            else
            {
                // currentDef++ passes the current ID and then advances the counter. The cache
                // records whatever attachedDefinition holds after Bind.
                simVar.Bind(simconnect, currentDef++);
                definitionCache.Add(simVar.SimulatorVariableName, simVar.attachedDefinition);
            }
        }

        /// <summary>
        /// Gives each distinct simulator event name one client event ID from 1000 upward and maps
        /// it once. For example, the first new name becomes 1000 and the second 1001; binding the
        /// first name again returns 1000 without another MapClientEventToSimEvent call. Empty or
        /// null names are skipped and their attachedEvent is left as it was. Names containing '-'
        /// or starting with "(MIDI" are mapped too, although CallKeyAction sends them to
        /// ScriptHandler instead.
        /// </summary>
        private void BindEvent(SaitekFlightSimEvent evt)
        {
            if (evt.SimulatorEventName == null || evt.SimulatorEventName.Length == 0) return;
            if (eventCache.TryGetValue(evt.SimulatorEventName, out EVENTS eve))
            {
                evt.attachedEvent = eve;
            }
            else
            {
                evt.attachedEvent = currentEvent++;
                simconnect.MapClientEventToSimEvent(evt.attachedEvent, evt.SimulatorEventName);
                eventCache.Add(evt.SimulatorEventName, evt.attachedEvent);
            }
        }

        /// <summary>
        /// Registers everything the connection needs before requests go out: receive handlers,
        /// system-event subscriptions and the two data definitions. Only COMException is caught,
        /// and it is just logged. A failure part-way therefore leaves the later registrations
        /// undone while PanelHandler_Load carries on.
        /// </summary>
        private void initDataRequest()
        {
            try
            {
                // listen to connect and quit msgs
                simconnect.OnRecvOpen += new SimConnect.RecvOpenEventHandler(simconnect_OnRecvOpen);
                simconnect.OnRecvQuit += new SimConnect.RecvQuitEventHandler(simconnect_OnRecvQuit);
                simconnect.OnRecvSystemState += new SimConnect.RecvSystemStateEventHandler(simconnect_OnRecvSystemState);
                simconnect.OnRecvEventFilename += new SimConnect.RecvEventFilenameEventHandler(simconnect_OnRecvEventFilename);
                
                // listen for sim stop/resume events
                simconnect.SubscribeToSystemEvent(EVENTS.FLIGHTLOAD, "FlightLoaded");
                // FlightLoaded and AircraftLoaded arrive as filename events and are handled in
                // simconnect_OnRecvEventFilename. Pause arrives through OnRecvEvent, attached
                // further down, with dwData 1 while paused.
                simconnect.SubscribeToSystemEvent(EVENTS.AIRCRAFTLOAD, "AircraftLoaded");
                simconnect.OnRecvException += new SimConnect.RecvExceptionEventHandler(simconnect_OnRecvException);
                simconnect.SubscribeToSystemEvent(EVENTS.PAUSE, "Pause");

                // Each entry below appends one value to USER_DATA. Replies are laid into
                // userDataStruct by position, so the order and data type of each entry must match
                // that struct field for field.
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "COM ACTIVE FREQUENCY:1", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "COM STANDBY FREQUENCY:1", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "COM ACTIVE FREQUENCY:2", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "COM STANDBY FREQUENCY:2", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV ACTIVE FREQUENCY:1", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV STANDBY FREQUENCY:1", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV ACTIVE FREQUENCY:2", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV STANDBY FREQUENCY:2", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ADF ACTIVE FREQUENCY:1", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ADF STANDBY FREQUENCY:1", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ADF ACTIVE FREQUENCY:2", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ADF STANDBY FREQUENCY:2", "seconds", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV DME:1", "nautical miles", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV DMESPEED:1", "knots", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV DME:2", "nautical miles", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV DMESPEED:2", "knots", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "SELECTED DME", "number", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "TRANSPONDER CODE:1", "seconds", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "KOHLSMAN SETTING MB", "Millibars", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "KOHLSMAN SETTING HG", "inHg", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GROUND VELOCITY", "knots", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "SIM ON GROUND", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ELECTRICAL MASTER BATTERY", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AVIONICS MASTER SWITCH", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GEAR CENTER POSITION", "percent", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GEAR LEFT POSITION", "percent", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GEAR RIGHT POSITION", "percent", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT MASTER", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT ALTITUDE LOCK", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT ALTITUDE LOCK VAR", "feet", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT VERTICAL HOLD", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT VERTICAL HOLD VAR", "feet/minute", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT AIRSPEED HOLD", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT AIRSPEED HOLD VAR", "knots", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT HEADING LOCK", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT HEADING LOCK DIR", "Degrees", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT NAV1 LOCK", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "NAV OBS:1", "Degrees", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT APPROACH HOLD", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT BACKCOURSE HOLD", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AUTOPILOT THROTTLE ARM", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "IS GEAR RETRACTABLE", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ENGINE CONTROL SELECT", "Mask", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG LEFT MAGNETO:1", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG RIGHT MAGNETO:1", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG LEFT MAGNETO:2", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG RIGHT MAGNETO:2", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG LEFT MAGNETO:3", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG RIGHT MAGNETO:3", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG LEFT MAGNETO:4", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG RIGHT MAGNETO:4", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG MASTER ALTERNATOR:1", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG MASTER ALTERNATOR:2", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG MASTER ALTERNATOR:3", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG MASTER ALTERNATOR:4", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                // AVIONICS MASTER SWITCH is requested a second time here. This copy fills
                // masterAvionics and the earlier one fills avionicsMaster.
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "AVIONICS MASTER SWITCH", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG FUEL PUMP SWITCH:1", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG FUEL PUMP SWITCH:2", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG FUEL PUMP SWITCH:3", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GENERAL ENG FUEL PUMP SWITCH:4", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "STRUCTURAL DEICE SWITCH", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PROP DEICE SWITCH:1", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PROP DEICE SWITCH:2", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PROP DEICE SWITCH:3", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PROP DEICE SWITCH:4", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ENG ANTI ICE:1", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ENG ANTI ICE:2", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ENG ANTI ICE:3", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "ENG ANTI ICE:4", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                // Cowl flap position is requested as an INT64 percentage, so fractions are not
                // carried. The data store only records whether each value is above 0.
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG COWL FLAP POSITION:1", "Percent", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG COWL FLAP POSITION:2", "Percent", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG COWL FLAP POSITION:3", "Percent", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "RECIP ENG COWL FLAP POSITION:4", "Percent", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PITOT HEAT", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "LIGHT PANEL", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "LIGHT BEACON", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "LIGHT NAV", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "LIGHT STROBE", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "LIGHT TAXI", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "LIGHT LANDING", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GEAR DAMAGE BY SPEED", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                // These two flags fill com1Spacing8333 and com2Spacing8333 in the data store when
                // they are above 0.
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "COM IS 8333HZ MODE:1", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.USER_DATA, "COM IS 8333HZ MODE:2", "Bool", SIMCONNECT_DATATYPE.INT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);

                // register data definition struct
                simconnect.RegisterDataDefineStruct<userDataStruct>(DEFINITIONS.USER_DATA);

                // AC_DATA holds just TITLE and CATEGORY as STRING256 values with null units, and
                // it is requested once per aircraft or flight load.
                simconnect.AddToDataDefinition(DEFINITIONS.AC_DATA, "TITLE", null, SIMCONNECT_DATATYPE.STRING256, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.AddToDataDefinition(DEFINITIONS.AC_DATA, "CATEGORY", null, SIMCONNECT_DATATYPE.STRING256, 0.0f, SimConnect.SIMCONNECT_UNUSED);
                simconnect.RegisterDataDefineStruct<acStruct>(DEFINITIONS.AC_DATA);


                // Event and data handlers are attached last. They fire only from ReceiveMessage,
                // which DefWndProc calls, so nothing is delivered while registration is still in
                // progress.
                simconnect.OnRecvEvent += new SimConnect.RecvEventEventHandler(simconnect_OnRecvEvent);
                // catch simobject data
                simconnect.OnRecvSimobjectData +=
                    new SimConnect.RecvSimobjectDataEventHandler(simconnect_OnRecvSimobjectData);
            }
            catch (COMException ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Receives the window messages that reach the default procedure. A WM_USER_SIMCONNECT
        /// notification makes ReceiveMessage dispatch pending SimConnect messages to the handlers
        /// in this class, on the form's thread; other messages go to the base procedure. After
        /// AppIsStopping is set, every message is ignored. Any exception from a handler or from the
        /// connection queues a stop, which the next timer tick carries out.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            if (AppIsStopping) return;
            try
            {
                if (m.Msg == WM_USER_SIMCONNECT)
                {
                    if (simconnect != null && !AppIsStopping)
                        simconnect.ReceiveMessage();
                }
                else
                {
                    base.DefWndProc(ref m);
                }
            }
            catch
            {
                _stop.Enqueue(true);
            }
        }

        /// <summary>
        /// Reply to the AircraftLoaded system-state request made on open. It keeps the returned
        /// string in airFile and asks once for AC_DATA, whose reply selects the aircraft
        /// configuration.
        /// </summary>
        private void simconnect_OnRecvSystemState(SimConnect sender, SIMCONNECT_RECV_SYSTEM_STATE recEvent)
        {
            airFile = recEvent.szString;
            simconnect.RequestDataOnSimObject(DATA_REQUESTS.REQUEST_AC_DATA, DEFINITIONS.AC_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT, 0, 0, 0);
        }

        /// <summary>
        /// FlightLoaded and AircraftLoaded follow the same path as the startup system-state reply,
        /// so the configuration is reselected whenever the flight or aircraft changes. Other IDs
        /// are ignored.
        /// </summary>
        private void simconnect_OnRecvEventFilename(SimConnect sender, SIMCONNECT_RECV_EVENT_FILENAME recEvent)
        {
            switch (recEvent.uEventID)
            {
                case (uint)EVENTS.FLIGHTLOAD:
                case (uint)EVENTS.AIRCRAFTLOAD:
                    airFile = recEvent.szFileName;
                    simconnect.RequestDataOnSimObject(DATA_REQUESTS.REQUEST_AC_DATA, DEFINITIONS.AC_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT, 0, 0, 0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// dwData 1 marks the simulator paused and any other value resumes polling. Events other
        /// than PAUSE are ignored here.
        /// </summary>
        private void simconnect_OnRecvEvent(SimConnect sender, SIMCONNECT_RECV_EVENT recEvent)
        {
            if (recEvent.uEventID == (uint)EVENTS.PAUSE)
            {
                if (recEvent.dwData == 1)
                {
                    simpaused = true;
                }
                else
                {
                    simpaused = false;
                }
            }
        }

        /// <summary>
        /// Exceptions reported by SimConnect are printed only when TrackControls is on and are
        /// otherwise ignored.
        /// </summary>
        private void simconnect_OnRecvException(SimConnect sender, SIMCONNECT_RECV_EXCEPTION data)
        {
            if (Definitions.TrackControls) Console.WriteLine("simconnect_OnRecvException " + data.dwException + " from " + data.dwSendID);
        }

        /// <summary>
        /// Handles both data replies. REQUEST_AC_DATA reselects the aircraft configuration and its
        /// overrides. USER_DATA_LOOP releases the poll lock, copies the snapshot into the data
        /// store, then lets aircraft local variables replace selected values. Replies that arrive
        /// after a stop request are dropped.
        /// </summary>
        private void simconnect_OnRecvSimobjectData(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA data)
        {
            if (AppIsStopping) return;

            try
            {
                switch ((DATA_REQUESTS)data.dwRequestID)
                {
                    case DATA_REQUESTS.REQUEST_AC_DATA:
                        // The title is the lookup key. A null config leaves only the default
                        // assignments active for this aircraft.
                        currentAircraftTitle = (acStruct)data.dwData[0];
                        currentConfig = profile.GetConfig(currentAircraftTitle.title);
                        if (currentConfig != null && currentConfig.overrideSaitekEvents != null)
                        {
                            // Override bindings go through the same caches, so reloading an
                            // aircraft reuses existing IDs instead of mapping the names again.
                            foreach (var evt in currentConfig.overrideSaitekEvents)
                            {
                                if (evt.downEvent != null) BindEvent(evt.downEvent);
                                if (evt.setVariable != null) BindDefinition(evt.setVariable);
                            }
                        }
                        if (currentConfig != null && currentConfig.overrideSaitekVariables != null)
                        {
                            // Each override variable's lVar string is run as script code through
                            // ScriptHandler, once per aircraft load.
                            foreach (var vari in currentConfig.overrideSaitekVariables)
                            {
                                ScriptHandler.Instance.ExecuteRemoteScriptCode(vari.lVar);
                            }
                        }
                        // Every panel configuration leaves MIDI mode before the listed ones are
                        // switched on, so a panel set for a previous aircraft falls back when the
                        // new aircraft does not list it.
                        foreach (var c in profile.saitekConfigurations) c.localMidiMode = false;
                        if (currentConfig != null && currentConfig.overrideSaitekPanelInMidiMode != null)
                        {
                            // Listed panels are switched to MIDI mode for this aircraft.
                            foreach (var id in currentConfig.overrideSaitekPanelInMidiMode)
                            {
                                var panelConfig = profile.GetSaitekConfiguration(id);
                                // A null lookup result is skipped.
                                if (panelConfig != null) panelConfig.localMidiMode = true;
                            }
                        }
                        break;
                    case DATA_REQUESTS.USER_DATA_LOOP:
                        // Clearing the lock lets the next data tick send a fresh request, and
                        // resetting the counter restarts the timeout count.
                        sclock = false;
                        scblock = 0;
                        currentAircraftData = (userDataStruct)data.dwData[0];
                        // INT64 flags become booleans with > 0, so any positive value counts as on
                        // and 0 or a negative value counts as off.
                        dataStore.electricalMaster = currentAircraftData.electricalMaster > 0;
                        dataStore.avionicsMaster = currentAircraftData.avionicsMaster > 0;

                        dataStore.kohlsmannHg = currentAircraftData.kohlsmannHg;
                        dataStore.kohlsmannMb = currentAircraftData.kohlsmannMb;

                        // Radio frequencies pass through NormalizeSimFreq before storage. The
                        // override block below writes raw dVal values without that step.
                        dataStore.com1ActiveFrequency = NormalizeSimFreq(currentAircraftData.com1ActiveFrequency);
                        dataStore.com1StandbyFrequency = NormalizeSimFreq(currentAircraftData.com1StandbyFrequency);
                        dataStore.com2ActiveFrequency = NormalizeSimFreq(currentAircraftData.com2ActiveFrequency);
                        dataStore.com2StandbyFrequency = NormalizeSimFreq(currentAircraftData.com2StandbyFrequency);

                        dataStore.nav1ActiveFrequency = NormalizeSimFreq(currentAircraftData.nav1ActiveFrequency);
                        dataStore.nav1StandbyFrequency = NormalizeSimFreq(currentAircraftData.nav1StandbyFrequency);
                        dataStore.nav2ActiveFrequency = NormalizeSimFreq(currentAircraftData.nav2ActiveFrequency);
                        dataStore.nav2StandbyFrequency = NormalizeSimFreq(currentAircraftData.nav2StandbyFrequency);

                        dataStore.adf1ActiveFrequency = NormalizeSimFreq(currentAircraftData.adf1ActiveFrequency);
                        dataStore.adf1StandbyFrequency = NormalizeSimFreq(currentAircraftData.adf1StandbyFrequency);
                        dataStore.adf2ActiveFrequency = NormalizeSimFreq(currentAircraftData.adf2ActiveFrequency);
                        dataStore.adf2StandbyFrequency = NormalizeSimFreq(currentAircraftData.adf2StandbyFrequency);

                        dataStore.dme1Dist = currentAircraftData.nav1DmeDist;
                        dataStore.dme1Speed = currentAircraftData.nav1DmeSpeed;
                        dataStore.dme2Dist = currentAircraftData.nav2DmeDist;
                        dataStore.dme2Speed = currentAircraftData.nav2DmeSpeed;
                        dataStore.selectedDme = currentAircraftData.selectedDme;
                        dataStore.transponder = currentAircraftData.transponderCode;

                        dataStore.com1Spacing8333 = currentAircraftData.comSpacing_1 > 0;
                        dataStore.com2Spacing8333 = currentAircraftData.comSpacing_2 > 0;

                        dataStore.autopilotOn = currentAircraftData.autopilotMaster > 0;
                        dataStore.altHold = currentAircraftData.altitudeLock > 0;
                        dataStore.vsHold = currentAircraftData.verticalHold > 0;
                        dataStore.iasHold = currentAircraftData.iasHold > 0;
                        dataStore.hdgHold = currentAircraftData.hdgHold > 0;
                        dataStore.navHold = currentAircraftData.nav1Hold > 0;
                        dataStore.aprHold = currentAircraftData.appHold > 0;
                        dataStore.revHold = currentAircraftData.revHold > 0;
                        dataStore.atArmed = currentAircraftData.atArmed > 0;
                        dataStore.altsel = currentAircraftData.altSel;
                        dataStore.vssel = currentAircraftData.vsSel;
                        dataStore.iassel = currentAircraftData.iasSel;
                        dataStore.hdgsel = currentAircraftData.hdgSel;
                        dataStore.crssel = currentAircraftData.nav1Sel;

                        dataStore.gearDamage = currentAircraftData.gearDamage > 0;
                        dataStore.gearRetractable = currentAircraftData.gearRetractable > 0;
                        dataStore.gearCenterPercent = currentAircraftData.gearCenterPercent;
                        dataStore.gearLeftPercent = currentAircraftData.gearLeftPercent;
                        dataStore.gearRightPercent = currentAircraftData.gearRightPercent;
                        // Convert.ToInt32 narrows the mask and throws OverflowException for values
                        // outside the int range.
                        dataStore.selectedEngineMask = Convert.ToInt32(currentAircraftData.engineControlSelect);

                        dataStore.leftMagnetoOn_1 = currentAircraftData.leftMagOn_1 > 0;
                        dataStore.rightMagnetoOn_1 = currentAircraftData.rightMagOn_1 > 0;
                        dataStore.leftMagnetoOn_2 = currentAircraftData.leftMagOn_2 > 0;
                        dataStore.rightMagnetoOn_2 = currentAircraftData.rightMagOn_2 > 0;
                        dataStore.leftMagnetoOn_3 = currentAircraftData.leftMagOn_3 > 0;
                        dataStore.rightMagnetoOn_3 = currentAircraftData.rightMagOn_3 > 0;
                        dataStore.leftMagnetoOn_4 = currentAircraftData.leftMagOn_4 > 0;
                        dataStore.rightMagnetoOn_4 = currentAircraftData.rightMagOn_4 > 0;

                        dataStore.electricalMaster = currentAircraftData.electricalMaster > 0;
                        dataStore.masterAlternator_1 = currentAircraftData.masterAlternator_1 > 0;
                        dataStore.masterAlternator_2 = currentAircraftData.masterAlternator_2 > 0;
                        dataStore.masterAlternator_3 = currentAircraftData.masterAlternator_3 > 0;
                        dataStore.masterAlternator_4 = currentAircraftData.masterAlternator_4 > 0;
                        dataStore.masterAvionics = currentAircraftData.masterAvionics > 0;

                        dataStore.fuelPump_1 = currentAircraftData.fuelPump_1 > 0;
                        dataStore.fuelPump_2 = currentAircraftData.fuelPump_2 > 0;
                        dataStore.fuelPump_3 = currentAircraftData.fuelPump_3 > 0;
                        dataStore.fuelPump_4 = currentAircraftData.fuelPump_4 > 0;

                        dataStore.structDeice = currentAircraftData.structuralDeice > 0;
                        dataStore.prop1Deice = currentAircraftData.propDeice_1 > 0;
                        dataStore.prop2Deice = currentAircraftData.propDeice_2 > 0;
                        dataStore.prop3Deice = currentAircraftData.propDeice_3 > 0;
                        dataStore.prop4Deice = currentAircraftData.propDeice_4 > 0;

                        dataStore.engine1Deice = currentAircraftData.engineDeice_1 > 0;
                        dataStore.engine2Deice = currentAircraftData.engineDeice_2 > 0;
                        dataStore.engine3Deice = currentAircraftData.engineDeice_3 > 0;
                        dataStore.engine4Deice = currentAircraftData.engineDeice_4 > 0;

                        dataStore.cowlFlap1Open = currentAircraftData.cowlFlapOpen_1 > 0;
                        dataStore.cowlFlap2Open = currentAircraftData.cowlFlapOpen_2 > 0;
                        dataStore.cowlFlap3Open = currentAircraftData.cowlFlapOpen_3 > 0;
                        dataStore.cowlFlap4Open = currentAircraftData.cowlFlapOpen_4 > 0;

                        dataStore.pitotHeat = currentAircraftData.pitotHeat > 0;
                        dataStore.panelLights = currentAircraftData.panelLights > 0;
                        dataStore.beaconLights = currentAircraftData.beaconLights > 0;
                        dataStore.navLights = currentAircraftData.navLights > 0;
                        dataStore.strobes = currentAircraftData.strobes > 0;
                        dataStore.taxiLights = currentAircraftData.taxiLights > 0;
                        dataStore.landingLights = currentAircraftData.landingLights > 0;
                        // Local-variable overrides run after the simulator values. For each listed
                        // variable found in MainWindow.LocalVariables, its dVal replaces what the
                        // simulator reported in this snapshot. A variable not yet present leaves
                        // the simulator value in place.
                        if (currentConfig != null)
                        {
                            foreach (var var in currentConfig.overrideSaitekVariables)
                            {
                                if (MainWindow.LocalVariables.TryGetValue(var.lVar, out LVarValue val))
                                {
                                    // Only the IDs listed here are applied, and other
                                    // SAITEK_VARIABLES values are ignored. Among the ADF values
                                    // only ADF 1 is covered, and the autopilot state entries treat
                                    // any non-zero dVal as on.
                                    switch (var.varId)
                                    {
                                        case SAITEK_VARIABLES.RP_COM1_ACTIVE:
                                            dataStore.com1ActiveFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_COM1_STANDBY:
                                            dataStore.com1StandbyFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_COM2_ACTIVE:
                                            dataStore.com2ActiveFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_COM2_STANDBY:
                                            dataStore.com2StandbyFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_NAV1_ACTIVE:
                                            dataStore.nav1ActiveFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_NAV1_STANDBY:
                                            dataStore.nav1StandbyFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_NAV2_ACTIVE:
                                            dataStore.nav2ActiveFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_NAV2_STANDBY:
                                            dataStore.nav2StandbyFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_ADF_ACTIVE:
                                            dataStore.adf1ActiveFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_ADF_STANDBY:
                                            dataStore.adf1StandbyFrequency = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_DME_1_DIST:
                                            dataStore.dme1Dist = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_DME_1_SPEED:
                                            dataStore.dme1Speed = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_DME_2_DIST:
                                            dataStore.dme2Dist = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_DME_2_SPEED:
                                            dataStore.dme2Speed = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_XPDR_CODE:
                                            dataStore.transponder = val.dVal;
                                            break;

                                        case SAITEK_VARIABLES.RP_BARO_INHG:
                                            dataStore.kohlsmannHg = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.RP_BARO_MB:
                                            dataStore.kohlsmannMb = val.dVal;
                                            break;

                                        case SAITEK_VARIABLES.MP_ALT_SEL:
                                            dataStore.altsel = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.MP_VS_SEL:
                                            dataStore.vssel = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.MP_IAS_SEL:
                                            dataStore.iassel = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.MP_HDG_SEL:
                                            dataStore.hdgsel = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.MP_CRS_SEL:
                                            dataStore.crssel = val.dVal;
                                            break;

                                        case SAITEK_VARIABLES.MP_AP_MASTER_STATE:
                                            dataStore.autopilotOn = val.dVal != 0;
                                            break;
                                        case SAITEK_VARIABLES.MP_AP_HDG_STATE:
                                            dataStore.hdgHold = val.dVal != 0;
                                            break;
                                        case SAITEK_VARIABLES.MP_AP_NAV_STATE:
                                            dataStore.navHold = val.dVal != 0;
                                            break;
                                        case SAITEK_VARIABLES.MP_AP_IAS_STATE:
                                            dataStore.iasHold = val.dVal != 0;
                                            break;
                                        case SAITEK_VARIABLES.MP_AP_ALT_STATE:
                                            dataStore.altHold = val.dVal != 0;
                                            break;
                                        case SAITEK_VARIABLES.MP_AP_VS_STATE:
                                            dataStore.vsHold = val.dVal != 0;
                                            break;
                                        case SAITEK_VARIABLES.MP_AP_APR_STATE:
                                            dataStore.aprHold = val.dVal != 0;
                                            break;
                                        case SAITEK_VARIABLES.MP_AP_REV_STATE:
                                            dataStore.revHold = val.dVal != 0;
                                            break;

                                        case SAITEK_VARIABLES.SP_GEAR_CENTER_PRECENT:
                                            dataStore.gearCenterPercent = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.SP_GEAR_LEFT_PRECENT:
                                            dataStore.gearLeftPercent = val.dVal;
                                            break;
                                        case SAITEK_VARIABLES.SP_GEAR_RIGHT_PRECENT:
                                            dataStore.gearRightPercent = val.dVal;
                                            break;
                                    }

                                }
                            }
                            if (initializeSaitek)
                            {
                                initializeSaitek = false;
                                foreach (var panel in activeSaitekPanels)
                                {
                                    panel.Initialize();
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only exceptions whose stack trace mentions InteropServices.Marshal queue a stop.
                // Any other exception just ends the handling of this reply, and the next reply is
                // processed normally.
                if (ex.StackTrace.Contains("InteropServices.Marshal")) _stop.Enqueue(true);
            }
        }

        /// <summary>
        /// Divides a reported frequency by 10000, lowers the result by 0.5 when it is a whole
        /// number ending in 3 or 8, then multiplies by 1000. The remainder is compared exactly, so
        /// only whole numbers can match. For example, 1180000 gives 118 with remainder 8, so 117.5
        /// and then 117500; 1190000 gives 119000; and 1183000 gives 118.3, whose remainder is not
        /// exactly 3 or 8, so it becomes about 118300.
        /// </summary>
        private double NormalizeSimFreq(double simFreq)
        {
            var result = simFreq / 10000;
            var lastDigit = result % 10;
            if (lastDigit == 3 || lastDigit == 8) result -= 0.5;
            return result * 1000;
        }

        /// <summary>
        /// First step of aircraft identification once the connection opens. It asks for the
        /// AircraftLoaded system state, whose reply arrives in simconnect_OnRecvSystemState and
        /// triggers the AC_DATA request.
        /// </summary>
        private void simconnect_OnRecvOpen(SimConnect sender, SIMCONNECT_RECV_OPEN data)
        {
            simconnect.RequestSystemState(
                DATA_REQUESTS.SYSTEM_STATE,
                "AircraftLoaded"
            );
        }

        private void simconnect_OnRecvQuit(SimConnect sender, SIMCONNECT_RECV data)
        {
            // After the simulator quits, the connection is released, and sends and polls are skipped
            // because they check for null. Nothing reconnects until the form is created again.
            simconnect.Dispose();
            simconnect = null;
        }

        /// <summary>
        /// Designer-style setup for a borderless, minimized 1 by 1 form. The constructor applies
        /// the same size and border again after calling it.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // PanelHandler
            // 
            ClientSize = new System.Drawing.Size(1, 1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "PanelHandler";
            Text = "PanelHandler";
            WindowState = FormWindowState.Minimized;
            ResumeLayout(false);

        }

        #region Saitek Panel Interface

        /// <summary>
        /// Connects and initializes each active panel in list order. A panel that throws is skipped
        /// and the others still start.
        /// </summary>
        private void StartSaitek()
        {
            foreach (var panel in activeSaitekPanels)
            {
                try
                {
                    panel.Connect();
                    panel.Initialize();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Disconnects every active panel, ignoring failures so a panel that throws does not stop
        /// the others from disconnecting.
        /// </summary>
        private void StopSaitek()
        {
            foreach (var panel in activeSaitekPanels)
            {
                try
                {
                    panel.Disconnect();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds the active list from MainWindow's panels. The current panels are disconnected
        /// before the list is cleared, so none is left connected without being tracked here.
        /// FlightInformationPanel instances are left out, so this handler never connects, drives or
        /// disconnects them.
        /// </summary>
        private void ScanSaitek()
        {
            StopSaitek();
            activeSaitekPanels.Clear();
            foreach (var panel in MainWindow.Instance.activeSaitekPanels)
            {
                if (panel is FlightInformationPanel) continue;
                activeSaitekPanels.Add(panel);
            }
        }

        #endregion
    }
}
