/*
 * Hosts desktop gauge windows (DesktopFIP) and feeds them simulator data over SimConnect, or from
 * an offline wrapper. On load it collects gauges from two profile sources, deserializes each XML
 * definition and registers its images. PrepareGauges then maps every distinct event name to a
 * client event id and scans the RPN scripts for variables, adding each to a tagged data definition
 * keyed in variableList or stringList. The data timer sends one round of ONCE requests at a time
 * and drains the stop, refresh-rate and window-state queues, which other threads may fill. The
 * receive handler stores replies in variableData, and the display timer pushes that snapshot into
 * each active gauge window while tuning its own interval to the measured update time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Xml.Serialization;
using LockheedMartin.Prepar3D.SimConnect;
using TormeLia.Properties;
using TormeLia.SaitekPanels;
using TormeLia.SaitekPanels.XmlConfiguration;
using TormeLia.Scripting;

namespace TormeLia.VirtualGauges
{
  public partial class DesktopFIPHandler : Window
  {
    /// <summary>
    /// Single notification group; PrepareGauges adds every mapped client event to it, and
    /// initDataRequest gives it the highest priority.
    /// </summary>
    public enum NOTIFICATION_GROUPS
    {
      EVENTS_GROUP = 0
    }

    /// <summary>
    /// Values 0 to 2 are the ids of the system event subscriptions; PrepareGauges assigns client
    /// event ids upward from FIP_BUTTON_EVENTS_BASE, one per distinct event name.
    /// </summary>
    public enum EVENTS
    {
      PAUSE = 0,
      FLIGHTLOAD = 1,
      AIRCRAFTLOAD = 2,
      FIP_BUTTON_EVENTS_BASE = 100,
      FIP_BUTTON_EVENTS_END = 199
    }

    /// <summary>
    /// Each value is a distinct power of two, so several buttons and rotary directions can be
    /// combined in one bit mask; bit value 1 is not assigned.
    /// </summary>
    private enum FIPButtons
    {
      NO_BUTTON = 0,
      ROT_2_RIGHT = 2,
      ROT_2_LEFT = 4,
      ROT_1_RIGHT = 8,
      ROT_1_LEFT = 16,
      BUTTON_1 = 32,
      BUTTON_2 = 64,
      BUTTON_3 = 128,
      BUTTON_4 = 256,
      BUTTON_5 = 512,
      BUTTON_6 = 1024
    }

    /// <summary>
    /// Message id handed to the SimConnect constructor and matched in HandleSimConnectEvents, which
    /// then pumps the pending replies.
    /// </summary>
    private const int WM_USER_SIMCONNECT = 1143;
    /// <summary>
    /// Maps a simulator event name to the client event id assigned by PrepareGauges;
    /// DeskFip_OnMouseAction looks events up here, and names not in it are never transmitted.
    /// </summary>
    private Dictionary<string, EVENTS> eventList = new Dictionary<string, EVENTS>();
    /// <summary>
    /// Keys are the full variable text as written in RPN, e.g. "(A:NAME, unit)". For A, P and E
    /// variables the value is the tag in VAL_DATA. Other headers are stored with the current
    /// varValTag without advancing it.
    /// </summary>
    private Dictionary<string, uint> variableList = new Dictionary<string, uint>();
    /// <summary>
    /// Keys are A/P/E variables with a string unit; values are their tags in STR_DATA.
    /// </summary>
    private Dictionary<string, uint> stringList = new Dictionary<string, uint>();
    /// <summary>
    /// Filled on load, melbetraGauges first and then userGauges; BAddFip_Click uses the first entry
    /// as the default gauge.
    /// </summary>
    private List<FlightSimGauge> gaugeList = new List<FlightSimGauge>();
    /// <summary>
    /// Windows currently shown; rebuilt by ActivateFIPs and emptied by CloseFIPs.
    /// </summary>
    private List<DesktopFIP> activeFips = new List<DesktopFIP>();
    private IntPtr handle = IntPtr.Zero;
    private HwndSource handleSource;
    private SimConnectWrapper Sim = null;
    /// <summary>
    /// Latest reply for each request; the display timer hands the whole struct to every gauge
    /// window.
    /// </summary>
    private variableDataStruct variableData;
    /// <summary>
    /// Next free tag in VAL_DATA and so also the count of numeric variables; zero means no VAL
    /// request is sent.
    /// </summary>
    private uint varValTag;
    /// <summary>
    /// Next free tag in STR_DATA; zero means no STR request is sent.
    /// </summary>
    private uint varStrTag;
    private DispatcherTimer dataTimer;
    private DispatcherTimer displayTimer;
    private bool AppIsStopping = false;
    private bool simpaused = false;
    private bool shutdownSimConnect = false;
    private Definitions profile = Definitions.Instance;
    /// <summary>
    /// Only whether a non-zero value arrives matters; the data tick recomputes the interval from
    /// the profile's rate.
    /// </summary>
    public readonly ConcurrentQueue<int> _refreshRateRequest = new ConcurrentQueue<int>();
    /// <summary>
    /// Drained one entry per data tick.
    /// </summary>
    public readonly ConcurrentQueue<WINDOW_STATE_ACTION> _windowStateRequest = new ConcurrentQueue<WINDOW_STATE_ACTION>();
    /// <summary>
    /// Any entry closes the window on the next data tick, or on the next display tick while
    /// processing is active.
    /// </summary>
    public readonly ConcurrentQueue<bool> _stop = new ConcurrentQueue<bool>();
    /// <summary>
    /// Remembered so that TOGGLE_FIPS can flip between the two states.
    /// </summary>
    private WINDOW_STATE_ACTION lastAction = WINDOW_STATE_ACTION.MAXIMIZE_FIPS;
    private DesktopFipDef selectedDef = null;
    private acStruct currentAircraftTitle = new acStruct();
    private AircraftConfiguration currentConfig = null;
    /// <summary>
    /// Guid of the last applied layout; a new aircraft only reapplies a template when its guid
    /// differs from this.
    /// </summary>
    private Guid currentTemplate = Guid.Empty;
    private bool sclock = false;
    /// <summary>
    /// Counts data ticks spent waiting on an unanswered round; on the fourth such tick the lock is
    /// released, so a lost reply delays polling by four ticks at most.
    /// </summary>
    private int scblock = 0;
    /// <summary>
    /// Set by PrepareErrorBaseline; the next exception received only records its send id instead of
    /// being logged.
    /// </summary>
    private bool forceError = false;
    /// <summary>
    /// Send id of the baseline exception; later exception logs print each send id minus this value
    /// as "errloc".
    /// </summary>
    private uint forceErrorSendId = 0;
    /// <summary>
    /// Reset to zero by PrepareErrorBaseline and advanced for each logged SetEvt or GetVar line, so
    /// those log lines are numbered from zero.
    /// </summary>
    private int sendIdCounter = 0;
    /// <summary>
    /// Local copy of MainWindow.ProcessingActive; a change opens or closes the gauge windows on the
    /// next display tick.
    /// </summary>
    private bool processingActive = false;
    private bool offlineMode = false;

    /// <summary>
    /// Timers are only created here; they start in the load handler when offline, or when the first
    /// aircraft data reply arrives. SimConnectRefreshRateHz must be non-zero: at 20 Hz the data
    /// interval is 1000 / 20 = 50 ms.
    /// </summary>
    public DesktopFIPHandler(bool offlineMode)
    {
      this.InitializeComponent();
      this.Loaded += new RoutedEventHandler(this.DesktopFIPHandler_Loaded);
      this.Closing += new CancelEventHandler(this.DesktopFIPHandler_Closing);
      this.displayTimer = new DispatcherTimer();
      this.displayTimer.Interval = new TimeSpan(0, 0, 0, 0, 75);
      this.displayTimer.Tick += new EventHandler(this.DisplayTimer_Tick);
      this.dataTimer = new DispatcherTimer();
      this.dataTimer.Interval = new TimeSpan(0, 0, 0, 0, 1000 / this.profile.SimConnectRefreshRateHz);
      this.dataTimer.Tick += new EventHandler(this.DataTimer_Tick);
      this.offlineMode = offlineMode;
    }

    /// <summary>
    /// Hook that sees every message sent to this window. The attribute lets the empty catch blocks
    /// also catch corrupted-state exceptions thrown from the native SimConnect layer.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    private IntPtr HandleSimConnectEvents(
      IntPtr hWnd,
      int message,
      IntPtr wParam,
      IntPtr lParam,
      ref bool isHandled)
    {
      // After Closing sets the flag, the next message disposes any remaining connection instead of
      // pumping it, and the flag is cleared so this happens once.
      if (this.shutdownSimConnect)
      {
        this.shutdownSimConnect = false;
        try
        {
          if (this.Sim != null)
          {
            this.Sim.Dispose();
            this.Sim = null;
          }
        }
        catch
        {
          this.Sim = null;
        }
      }
      else
      {
        // Messages other than the SimConnect one are left unhandled so WPF processes them
        // normally.
        isHandled = false;
        try
        {
          if (message == WM_USER_SIMCONNECT && this.Sim != null)
          {
            this.Sim.Connect.ReceiveMessage();
            isHandled = true;
          }
        }
        catch
        {
        }
      }
      return IntPtr.Zero;
    }

    /// <summary>
    /// Drives polling and runs on the UI thread, so it shares fields with the receive handlers,
    /// which run inside ReceiveMessage on the same thread.
    /// </summary>
    private void DataTimer_Tick(object sender, EventArgs e)
    {
      try
      {
        bool stopRequest;
        // Once AppIsStopping is set it stays set, so every later tick also closes the window.
        if (this.AppIsStopping || this._stop.TryDequeue(out stopRequest))
        {
          this.AppIsStopping = true;
          this.displayTimer.Stop();
          this.dataTimer.Stop();
          this.Close();
        }
        else
        {
          // Nothing after this point runs without a connection, including the queued refresh and
          // window-state requests.
          if (this.Sim == null)
            return;
          if (!this.simpaused)
          {
            // sclock keeps a new round of ONCE requests from being sent until the previous round
            // has answered; the receive handler clears it, and resets scblock, on the last expected
            // reply.
            if (!this.sclock)
            {
              this.Sim.RequestDataOnSimObject(DesktopFIPHandler.DATA_REQUESTS.USER_DATA_LOOP_MAIN, DesktopFIPHandler.DEFINITIONS.MAIN_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
              // Tagged requests are only sent when PrepareGauges defined at least one variable of
              // that kind, because an empty definition has nothing to return.
              if (this.varValTag > 0U)
                this.Sim.RequestDataOnSimObject(DesktopFIPHandler.DATA_REQUESTS.USER_DATA_LOOP_VAL, DesktopFIPHandler.DEFINITIONS.VAL_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.TAGGED);
              if (this.varStrTag > 0U)
                this.Sim.RequestDataOnSimObject(DesktopFIPHandler.DATA_REQUESTS.USER_DATA_LOOP_STR, DesktopFIPHandler.DEFINITIONS.STR_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.TAGGED);
              this.sclock = true;
            }
            else
            {
              ++this.scblock;
              if (this.scblock > 3)
              {
                this.scblock = 0;
                this.sclock = false;
              }
            }
          }
          int refreshRate;
          // Example: with the profile at 10 Hz, any non-zero request sets the interval to 1000 /
          // 10 = 100 ms, whatever value was queued.
          if (this._refreshRateRequest.TryDequeue(out refreshRate) && refreshRate != 0)
          {
            this.dataTimer.Stop();
            this.dataTimer.Interval = new TimeSpan(0, 0, 0, 0, 1000 / this.profile.SimConnectRefreshRateHz);
            this.dataTimer.Start();
          }
          WINDOW_STATE_ACTION stateAction;
          if (!this._windowStateRequest.TryDequeue(out stateAction))
            return;
          // MINIMIZE_HANDLER minimizes this handler window instead of the gauge windows.
          if (stateAction == WINDOW_STATE_ACTION.MINIMIZE_HANDLER)
          {
            this.WindowState = WindowState.Minimized;
            return;
          }
          // Example: if lastAction is MAXIMIZE_FIPS, TOGGLE_FIPS makes it MINIMIZE_FIPS and the
          // next toggle makes it MAXIMIZE_FIPS again; other actions are stored as they are.
          if (stateAction == WINDOW_STATE_ACTION.TOGGLE_FIPS)
            this.lastAction = this.lastAction == WINDOW_STATE_ACTION.MAXIMIZE_FIPS ? WINDOW_STATE_ACTION.MINIMIZE_FIPS : WINDOW_STATE_ACTION.MAXIMIZE_FIPS;
          else
            this.lastAction = stateAction;
          // Any stored action other than the two FIPS states changes no window.
          switch (this.lastAction)
          {
            case WINDOW_STATE_ACTION.MINIMIZE_FIPS:
              foreach (DesktopFIP activeFip in this.activeFips)
                activeFip.WindowState = WindowState.Minimized;
              break;
            case WINDOW_STATE_ACTION.MAXIMIZE_FIPS:
              foreach (DesktopFIP activeFip in this.activeFips)
                activeFip.WindowState = WindowState.Normal;
              break;
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Pushes the latest data into the gauge windows and adjusts its own interval to how long that
    /// took.
    /// </summary>
    private void DisplayTimer_Tick(object sender, EventArgs e)
    {
      try
      {
        // Follows MainWindow.ProcessingActive: a change to false closes the gauge windows and a
        // change to true rebuilds them from the profile.
        if (MainWindow.ProcessingActive != this.processingActive)
        {
          if (!MainWindow.ProcessingActive && this.processingActive)
            this.CloseFIPs();
          if (MainWindow.ProcessingActive && !this.processingActive)
            this.ActivateFIPs();
          this.processingActive = MainWindow.ProcessingActive;
        }
        if (!this.processingActive)
          return;
        // Start time of the update pass, used below to measure its length.
        long ticks = DateTime.Now.Ticks;
        bool stopRequest;
        if (this._stop.TryDequeue(out stopRequest))
        {
          this.AppIsStopping = true;
          this.displayTimer.Stop();
          this.dataTimer.Stop();
          this.Close();
        }
        else
        {
          foreach (DesktopFIP activeFip in this.activeFips)
          {
            try
            {
              // Each window is updated in its own try so one failing gauge does not stop the rest.
              activeFip.UpdateWPF(this.variableData, this.variableList, this.stringList);
              if (activeFip.PositionChanged)
                activeFip.myControl.UpdateLabels();
            }
            catch
            {
            }
          }
          TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks - ticks);
          // Interval tuning, traced with elapsed t and interval I: at I = 75 and t = 20 it becomes
          // 100; at I = 300 and t = 150 it becomes 150; at I = 100 and t = 180 the else branch
          // sets 180; at I = 180 and t = 185 nothing changes, as they are within 10 ms. The floor
          // in this branch is 100 ms.
          if (timeSpan.TotalMilliseconds < 100.0 || timeSpan.TotalMilliseconds < this.displayTimer.Interval.TotalMilliseconds && Math.Abs(timeSpan.TotalMilliseconds - this.displayTimer.Interval.TotalMilliseconds) > 10.0)
          {
            int newInterval = timeSpan.TotalMilliseconds < 100.0 ? 100 : Convert.ToInt32(timeSpan.TotalMilliseconds);
            // Avoids restarting the timer when the interval would stay the same.
            if (newInterval == this.displayTimer.Interval.TotalMilliseconds)
              return;
            this.displayTimer.Stop();
            this.displayTimer.Interval = new TimeSpan(0, 0, 0, 0, newInterval);
            this.displayTimer.Start();
          }
          else
          {
            if (timeSpan.TotalMilliseconds <= 100.0 || Math.Abs(timeSpan.TotalMilliseconds - this.displayTimer.Interval.TotalMilliseconds) <= 10.0)
              return;
            this.displayTimer.Stop();
            this.displayTimer.Interval = new TimeSpan(0, 0, 0, 0, Convert.ToInt32(timeSpan.TotalMilliseconds));
            this.displayTimer.Start();
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Stops both timers first so no tick runs while the connection and the windows are torn down.
    /// </summary>
    private void DesktopFIPHandler_Closing(object sender, CancelEventArgs e)
    {
      this.dataTimer.Stop();
      this.displayTimer.Stop();
      try
      {
        Settings.Default.DesktopFipWindowLocationLeft = this.Left;
        Settings.Default.DesktopFipWindowLocationTop = this.Top;
        Settings.Default.Save();
      }
      catch
      {
      }
      // Also set when Sim is already null, so that the hook stops pumping messages.
      this.shutdownSimConnect = true;
      if (this.Sim != null)
      {
        try
        {
          this.Sim.Dispose();
          this.Sim = null;
        }
        catch
        {
        }
      }
      // Each window is unsubscribed and marked shutdown before it is closed.
      foreach (DesktopFIP activeFip in this.activeFips)
      {
        try
        {
          activeFip.OnMouseAction -= new DesktopFIP.MouseAction(this.DeskFip_OnMouseAction);
          activeFip.shutdown = true;
          activeFip.Close();
        }
        catch
        {
        }
      }
      // Releases every image registered under the DESKTOP_FIP requester during load.
      ImageManager.Instance.ClearImages(IMAGE_REQUESTER.DESKTOP_FIP);
    }

    /// <summary>
    /// Loads the gauges, then either starts offline or opens SimConnect; the gauge windows are
    /// created at the end unless loading threw.
    /// </summary>
    private void DesktopFIPHandler_Loaded(object sender, RoutedEventArgs e)
    {
      this.sclock = false;
      this.processingActive = false;
      // A failed read of the saved location falls back to centering on the owner.
      if (this.profile.AutoMinimize)
        this.WindowState = WindowState.Minimized;
      try
      {
        this.WindowStartupLocation = WindowStartupLocation.Manual;
        this.Left = Settings.Default.DesktopFipWindowLocationLeft;
        this.Top = Settings.Default.DesktopFipWindowLocationTop;
      }
      catch
      {
        this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      }
      try
      {
        bool gaugeLoaded = false;
        // Either source may be absent; each gauge gets the base folder of the source it came from,
        // so relative paths resolve against it.
        if (this.profile.melbetraGauges != null && this.profile.melbetraGauges.config != null && this.profile.melbetraGauges.config.GaugeList != null)
        {
          foreach (FlightSimGauge gauge in this.profile.melbetraGauges.config.GaugeList)
          {
            gauge.baseFolder = this.profile.melbetraGauges.baseFolder;
            this.gaugeList.Add(gauge);
          }
        }
        if (this.profile.userGauges != null && this.profile.userGauges.config != null && this.profile.userGauges.config.GaugeList != null)
        {
          foreach (FlightSimGauge gauge in this.profile.userGauges.config.GaugeList)
          {
            gauge.baseFolder = this.profile.userGauges.baseFolder;
            this.gaugeList.Add(gauge);
          }
        }
        // Gauges whose file is missing or fails to deserialize keep a null gaugeDef and are
        // skipped later by CreateDesktopFip.
        foreach (FlightSimGauge gauge in this.gaugeList)
        {
          XmlSerializer serializer = new XmlSerializer(typeof (GaugeDefinition));
          FileInfo fileInfo = null;
          // "Relative" resolves File against the gauge's base folder; any other RootFolder value
          // uses File as given.
          if (gauge.RootFolder.Equals("Relative"))
            fileInfo = new FileInfo(Path.Combine(gauge.baseFolder, gauge.File));
          else
            fileInfo = new FileInfo(gauge.File);
          if (fileInfo != null && fileInfo.Exists)
          {
            using (StreamReader reader = new StreamReader(fileInfo.FullName))
            {
              try
              {
                gauge.gaugeDef = (GaugeDefinition) serializer.Deserialize(reader);
                if (gauge.gaugeDef.background != null)
                {
                  // Images are looked up in the "1024" folder beside the gauge XML file.
                  ImageManager.Instance.RegisterImage(IMAGE_REQUESTER.DESKTOP_FIP, Path.Combine(fileInfo.Directory.FullName, "1024", gauge.gaugeDef.background.Name), gauge.gaugeDef.background);
                }
                foreach (Element element in gauge.gaugeDef.elements)
                {
                  if (element.Image != null)
                  {
                    ImageManager.Instance.RegisterImage(IMAGE_REQUESTER.DESKTOP_FIP, Path.Combine(fileInfo.Directory.FullName, "1024", element.Image.Name), element);
                  }
                  if (element.MaskImage != null)
                  {
                    ImageManager.Instance.RegisterImage(IMAGE_REQUESTER.DESKTOP_FIP, Path.Combine(fileInfo.Directory.FullName, "1024", element.MaskImage.Name), element.MaskImage);
                  }
                }
                // Set when any single gauge deserializes, so one good gauge is enough to continue.
                gaugeLoaded = true;
              }
              catch
              {
              }
            }
          }
        }
        if (gaugeLoaded)
        {
          // Saved layouts may name a gauge by its definition Name; it is rewritten to the gauge's
          // File, because CreateDesktopFip matches on File.
          foreach (DesktopFipDef fips in this.profile.DesktopFips.FipsList)
          {
            foreach (FlightSimGauge gauge in this.gaugeList)
            {
              if (gauge.gaugeDef != null && fips.gaugeName.Equals(gauge.gaugeDef.Name))
                fips.gaugeName = gauge.File;
            }
          }
          this.simpaused = false;
          if (this.offlineMode)
          {
            // Offline, PrepareGauges runs at once and both timers start here instead of waiting
            // for aircraft data.
            this.Sim = new SimConnectWrapperOffline();
            this.PrepareGauges();
            this.dataTimer.Start();
            this.displayTimer.Start();
          }
          else
          {
            // The window handle exists only after the window is loaded, which is why the
            // connection is opened here and not in the constructor.
            this.handle = new WindowInteropHelper(this).Handle;
            this.handleSource = HwndSource.FromHwnd(this.handle);
            this.handleSource.AddHook(new HwndSourceHook(this.HandleSimConnectEvents));
            // Simulator messages arrive as WM_USER_SIMCONNECT on this window, which the hook passes
            // to ReceiveMessage.
            this.Sim = new SimConnectWrapper(new SimConnect("DesktopFipHandler", this.handle, WM_USER_SIMCONNECT, null, 0U));
            // Timers are not started on this path; the REQUEST_AC_DATA reply starts them.
            this.initDataRequest();
          }
        }
        else
        {
          this.profile.StartupLog("DesktopFipHander Gauges not OK");
          this.profile.DesktopFips.FipsList = new List<DesktopFipDef>();
          this.Close();
        }
      }
      catch (Exception ex)
      {
        // The early return skips ActivateFIPs, so no gauge windows are created after a failed
        // load.
        this.profile.StartupLog("Error in DesktopFipHander Load: " + ex.Message);
        this.Close();
        return;
      }
      // Runs when the load did not fail; with no gauge loaded the saved list is empty and no window
      // is made.
      this.ActivateFIPs();
    }

    /// <summary>
    /// Clears the selection used by BRemoveFip_Click.
    /// </summary>
    private void MyFipControl_OnDeSelect(DesktopFipDef _args)
    {
      this.selectedDef = null;
    }

    /// <summary>
    /// Remembers the definition that BRemoveFip_Click will act on.
    /// </summary>
    private void MyFipControl_OnSelect(DesktopFipDef _args)
    {
      this.selectedDef = _args;
    }

    /// <summary>
    /// Copies depth-first; FileInfo.CopyTo without overwrite throws if a file of the same name
    /// already exists in the target.
    /// </summary>
    private void CopyFilesRecursively(DirectoryInfo source, DirectoryInfo target)
    {
      foreach (DirectoryInfo directory in source.GetDirectories())
        this.CopyFilesRecursively(directory, target.CreateSubdirectory(directory.Name));
      foreach (FileInfo file in source.GetFiles())
        file.CopyTo(Path.Combine(target.FullName, file.Name));
    }

    private void BClose_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Needs at least one entry in gaugeList. The new 240 x 240 gauge opens at the handler window's
    /// top-left corner, and it is added to the profile list so ActivateFIPs recreates it later.
    /// </summary>
    private void BAddFip_Click(object sender, RoutedEventArgs e)
    {
      DesktopFipDef _args = new DesktopFipDef();
      _args.gaugeName = this.gaugeList[0].File;
      _args.xPos = this.Left;
      _args.yPos = this.Top;
      _args.xSize = 240.0;
      _args.ySize = 240.0;
      this.CreateDesktopFip(_args);
      // No window exists when the first gauge has no loaded definition; nothing is added then.
      if (_args.myFip == null)
        return;
      _args.myFip.myControl = new DesktopFIPControl(_args, this.gaugeList);
      _args.myFip.myControl.OnSelect += new DesktopFIPControl.ControlSelected(this.MyFipControl_OnSelect);
      _args.myFip.myControl.OnDeSelect += new DesktopFIPControl.ControlDeSelected(this.MyFipControl_OnDeSelect);
      _args.myFip.myControl.OnResetPosAndSize += new DesktopFIPControl.ResetPosAndSize(this.MyControl_OnResetPosAndSize);
      this.fipsPanel.Children.Add(_args.myFip.myControl);
      this.activeFips.Add(_args.myFip);
      this.profile.DesktopFips.FipsList.Add(_args);
    }

    /// <summary>
    /// Moves the window to the handler's top-left corner and restores its reference size.
    /// </summary>
    private void MyControl_OnResetPosAndSize(DesktopFipDef _args)
    {
      if (_args.myFip == null)
        return;
      _args.myFip.Top = this.Top;
      _args.myFip.Left = this.Left;
      _args.myFip.Width = _args.myFip.refWidth;
      _args.myFip.Height = _args.myFip.refHeight;
    }

    /// <summary>
    /// Uses the first gauge that has a loaded definition and whose File equals def.gaugeName; with
    /// no match it returns without touching def.myFip.
    /// </summary>
    private void CreateDesktopFip(DesktopFipDef def)
    {
      FlightSimGauge legacyGauge = null;
      foreach (FlightSimGauge gauge in this.gaugeList)
      {
        if (gauge.gaugeDef != null && gauge.File.Equals(def.gaugeName))
        {
          legacyGauge = gauge;
          break;
        }
      }
      if (legacyGauge == null)
        return;
      DesktopFIP desktopFip = new DesktopFIP(def, legacyGauge);
      desktopFip.Left = def.xPos;
      desktopFip.Top = def.yPos;
      desktopFip.Width = def.xSize;
      desktopFip.Height = def.ySize;
      desktopFip.OnMouseAction += new DesktopFIP.MouseAction(this.DeskFip_OnMouseAction);
      desktopFip.Show();
      def.myFip = desktopFip;
    }

    /// <summary>
    /// Picks one of three routes: text containing "(&gt;" runs as script code, a name known to the
    /// profile as a script runs that script with the value, and any other name is sent as the
    /// mapped simulator event.
    /// </summary>
    private void DeskFip_OnMouseAction(MouseEvent _args)
    {
      if (_args != null && _args.SimulatorEvent.Contains("(>"))
      {
        ScriptHandler.Instance.ExecuteRemoteScriptCode(_args.SimulatorEvent);
      }
      else
      {
        if (_args != null && this.profile.IsScript(_args.SimulatorEvent))
        {
          ScriptHandler.Instance.ExecuteRemoteScript(_args.SimulatorEvent, _args.ValueToSet);
          return;
        }
        EVENTS result;
        // The value is sent unclamped (limit 0); names that PrepareGauges never mapped are
        // ignored.
        if (_args != null && this.eventList.TryGetValue(_args.SimulatorEvent, out result))
          this.Sim.TransmitClientEvent(SimConnect.SIMCONNECT_OBJECT_ID_USER, result, this.EncodeDouble(_args.ValueToSet, 0), DesktopFIPHandler.NOTIFICATION_GROUPS.EVENTS_GROUP, SIMCONNECT_EVENT_FLAG.DEFAULT);
      }
    }

    /// <summary>
    /// A limit of 0 means no clamping. Values are rounded by Convert (down to -0.5 they round to
    /// 0); for example -1 becomes 4294967296 - 1 = 4294967295, the two's complement pattern of -1.
    /// </summary>
    private uint EncodeDouble(double val, int limit)
    {
      // Example: with limit 100, 250 becomes 100 and -250 becomes -100.
      if (limit != 0)
      {
        if (val > limit)
          val = limit;
        if (val < -limit)
          val = -limit;
      }
      // Example: 2.6 returns 3; -3.4 rounds to -3 and returns 4294967296 - 3 = 4294967293.
      if (val >= -0.5)
        return Convert.ToUInt32(val);
      return Convert.ToUInt32(uint.MaxValue + 1L + Convert.ToInt32(val));
    }

    /// <summary>
    /// Clamps to ±16384 before encoding; for example -16384 becomes 4294967296 - 16384 =
    /// 4294950912.
    /// </summary>
    private uint EncodeInt(int val)
    {
      if (val > 16384)
        val = 16384;
      if (val < -16384)
        val = -16384;
      if (val >= 0)
        return Convert.ToUInt32(val);
      return Convert.ToUInt32(uint.MaxValue + 1L + Convert.ToInt32(val));
    }

    /// <summary>
    /// Removes the selected gauge's window, its control and event handlers, and its definition from
    /// the profile list.
    /// </summary>
    private void BRemoveFip_Click(object sender, RoutedEventArgs e)
    {
      if (this.selectedDef == null)
        return;
      if (this.selectedDef.myFip != null)
      {
        if (this.activeFips.Contains(this.selectedDef.myFip))
          this.activeFips.Remove(this.selectedDef.myFip);
        this.fipsPanel.Children.Remove(this.selectedDef.myFip.myControl);
        this.selectedDef.myFip.OnMouseAction -= new DesktopFIP.MouseAction(this.DeskFip_OnMouseAction);
        this.selectedDef.myFip.myControl.OnSelect -= new DesktopFIPControl.ControlSelected(this.MyFipControl_OnSelect);
        this.selectedDef.myFip.myControl.OnDeSelect -= new DesktopFIPControl.ControlDeSelected(this.MyFipControl_OnDeSelect);
        this.selectedDef.myFip.myControl.OnResetPosAndSize -= new DesktopFIPControl.ResetPosAndSize(this.MyControl_OnResetPosAndSize);
        this.selectedDef.myFip.shutdown = true;
        this.selectedDef.myFip.Close();
        this.selectedDef.myFip = null;
      }
      // selectedDef is not cleared here; a repeated click finds myFip null and its list removal
      // finds nothing.
      this.profile.DesktopFips.FipsList.Remove(this.selectedDef);
    }

    /// <summary>
    /// Call order matters: the system events and fixed definitions come first, PrepareGauges adds
    /// the variable definitions, and the receive handlers are attached last. Only COM exceptions
    /// are caught here; any other exception reaches the load handler, which closes the window.
    /// </summary>
    private void initDataRequest()
    {
      try
      {
        this.Sim.Connect.OnRecvOpen += new SimConnect.RecvOpenEventHandler(this.simconnect_OnRecvOpen);
        this.Sim.Connect.OnRecvQuit += new SimConnect.RecvQuitEventHandler(this.simconnect_OnRecvQuit);
        this.Sim.Connect.OnRecvException += new SimConnect.RecvExceptionEventHandler(this.simconnect_OnRecvException);
        // The subscription ids are the EVENTS values that simconnect_OnRecvEvent and
        // simconnect_OnRecvEventFilename compare against.
        this.Sim.Connect.SubscribeToSystemEvent(EVENTS.PAUSE, "Pause");
        this.Sim.Connect.OnRecvSystemState += new SimConnect.RecvSystemStateEventHandler(this.simconnect_OnRecvSystemState);
        this.Sim.Connect.OnRecvEventFilename += new SimConnect.RecvEventFilenameEventHandler(this.simconnect_OnRecvEventFilename);
        this.Sim.Connect.SubscribeToSystemEvent(EVENTS.FLIGHTLOAD, "FlightLoaded");
        this.Sim.Connect.SubscribeToSystemEvent(EVENTS.AIRCRAFTLOAD, "AircraftLoaded");
        // Field order and sizes must match acStruct: title, then category, 256 characters each.
        this.Sim.Connect.AddToDataDefinition(DEFINITIONS.AC_DATA, "TITLE", null, SIMCONNECT_DATATYPE.STRING256, 0.0f, SimConnect.SIMCONNECT_UNUSED);
        this.Sim.Connect.AddToDataDefinition(DEFINITIONS.AC_DATA, "CATEGORY", null, SIMCONNECT_DATATYPE.STRING256, 0.0f, SimConnect.SIMCONNECT_UNUSED);
        this.Sim.Connect.RegisterDataDefineStruct<acStruct>(DEFINITIONS.AC_DATA);
        // Must match mainDataStruct: three doubles followed by a 32-character string.
        this.Sim.Connect.AddToDataDefinition(DEFINITIONS.MAIN_DATA, "PLANE LATITUDE", "Degrees", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
        this.Sim.Connect.AddToDataDefinition(DEFINITIONS.MAIN_DATA, "PLANE LONGITUDE", "Degrees", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
        this.Sim.Connect.AddToDataDefinition(DEFINITIONS.MAIN_DATA, "PLANE HEADING DEGREES TRUE", "Degrees", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
        this.Sim.Connect.AddToDataDefinition(DEFINITIONS.MAIN_DATA, "GPS WP NEXT ID", null, SIMCONNECT_DATATYPE.STRING32, 0.0f, SimConnect.SIMCONNECT_UNUSED);
        this.Sim.Connect.RegisterDataDefineStruct<mainDataStruct>(DEFINITIONS.MAIN_DATA);
        // Runs before PrepareGauges so that the send ids and the numbered SetEvt/GetVar log lines
        // share the same baseline.
        this.PrepareErrorBaseline();
        this.PrepareGauges();
        this.Sim.Connect.SetNotificationGroupPriority(NOTIFICATION_GROUPS.EVENTS_GROUP, SimConnect.SIMCONNECT_GROUP_PRIORITY_HIGHEST);
        this.Sim.Connect.OnRecvEvent += new SimConnect.RecvEventEventHandler(this.simconnect_OnRecvEvent);
        this.Sim.Connect.OnRecvSimobjectData += new SimConnect.RecvSimobjectDataEventHandler(this.simconnect_OnRecvSimobjectData);
      }
      catch (COMException ex)
      {
        Console.WriteLine(ex.Message);
      }
    }

    /// <summary>
    /// Builds the event map and the tagged data definitions for every gauge. Event ids run on from
    /// 100 across all gauges, one per distinct name, so a name shared by several gauges reuses its
    /// id. Numeric variables are collected first and registered with VAL_DATA; strings follow in a
    /// second pass for STR_DATA.
    /// </summary>
    private void PrepareGauges()
    {
      // Tags restart at zero; each one is the position of that variable in the tagged reply.
      this.varValTag = 0U;
      EVENTS nextEvent = EVENTS.FIP_BUTTON_EVENTS_BASE;
      foreach (FlightSimGauge gauge in this.gaugeList)
      {
        foreach (FlightSimGaugeButton button in gauge.buttons)
        {
          try
          {
            // Blank names and names already mapped get no new id.
            if (button.Event != null && button.Event.Trim().Length > 0 && !this.eventList.ContainsKey(button.Event))
            {
              this.profile.StartupLog("SetEvt: " + button.Event + " - " + (this.sendIdCounter++).ToString());
              this.eventList.Add(button.Event, nextEvent);
              this.Sim.MapClientEventToSimEvent(nextEvent, button.Event);
              this.Sim.AddClientEventToNotificationGroup(DesktopFIPHandler.NOTIFICATION_GROUPS.EVENTS_GROUP, nextEvent, false);
              nextEvent++;
            }
          }
          catch
          {
          }
        }
        // Macros are expanded by text substitution on the serialized definition, so "@name" (not
        // the start of a longer name) is replaced by its XML-escaped text wherever it appears,
        // attribute values included, before the scripts are parsed.
        if (gauge.gaugeDef != null)
        {
          if (gauge.gaugeDef.macros != null && gauge.gaugeDef.macros.Count > 0)
          {
            string xml = XmlTools.XmlSerialize<GaugeDefinition>(gauge.gaugeDef);
            foreach (Macro macro in gauge.gaugeDef.macros)
            {
              if (xml.Contains("@" + macro.Name))
                xml = Regex.Replace(xml, "@" + Regex.Escape(macro.Name) + @"(?!\w)", m => SecurityElement.Escape(macro.Text));
            }
            gauge.gaugeDef = XmlTools.XmlDeserialize<GaugeDefinition>(xml);
          }
          // Update scripts are scanned only so that their variables get registered.
          if (gauge.gaugeDef.updates != null)
          {
            foreach (Update update in gauge.gaugeDef.updates)
              this.ParseNumVariables(new Value()
              {
                RPN = update.Script
              });
          }
          // Only areas nested one level inside another area are checked for events and values.
          foreach (Mouse mouse in gauge.gaugeDef.mouses)
          {
            if (mouse.areas != null)
            {
              foreach (Area area in mouse.areas)
              {
                if (area.areas != null)
                {
                  foreach (Area subArea in area.areas)
                  {
                    try
                    {
                      if (subArea.Click != null && subArea.Click.Event != null && subArea.Click.Event.Trim().Length > 0)
                      {
                        if (!this.eventList.ContainsKey(subArea.Click.Event))
                        {
                          this.eventList.Add(subArea.Click.Event, nextEvent);
                          this.Sim.MapClientEventToSimEvent(nextEvent, subArea.Click.Event);
                          this.Sim.AddClientEventToNotificationGroup(DesktopFIPHandler.NOTIFICATION_GROUPS.EVENTS_GROUP, nextEvent, false);
                          nextEvent++;
                        }
                        if (subArea.Click.Value != null)
                          this.ParseNumVariables(subArea.Click.Value);
                      }
                      if (subArea.Wheel != null && subArea.Wheel.UpEvent != null && subArea.Wheel.UpEvent.Trim().Length > 0)
                      {
                        if (!this.eventList.ContainsKey(subArea.Wheel.UpEvent))
                        {
                          this.profile.StartupLog("SetEvt: " + subArea.Wheel.UpEvent + " - " + (this.sendIdCounter++).ToString());
                          this.eventList.Add(subArea.Wheel.UpEvent, nextEvent);
                          this.Sim.MapClientEventToSimEvent(nextEvent, subArea.Wheel.UpEvent);
                          this.Sim.AddClientEventToNotificationGroup(DesktopFIPHandler.NOTIFICATION_GROUPS.EVENTS_GROUP, nextEvent, false);
                          nextEvent++;
                        }
                        if (subArea.Wheel.ValueUp != null)
                          this.ParseNumVariables(subArea.Wheel.ValueUp);
                      }
                      if (subArea.Wheel != null && subArea.Wheel.DownEvent != null && subArea.Wheel.DownEvent.Trim().Length > 0)
                      {
                        if (!this.eventList.ContainsKey(subArea.Wheel.DownEvent))
                        {
                          this.profile.StartupLog("SetEvt: " + subArea.Wheel.DownEvent + " - " + (this.sendIdCounter++).ToString());
                          this.eventList.Add(subArea.Wheel.DownEvent, nextEvent);
                          this.Sim.MapClientEventToSimEvent(nextEvent, subArea.Wheel.DownEvent);
                          this.Sim.AddClientEventToNotificationGroup(DesktopFIPHandler.NOTIFICATION_GROUPS.EVENTS_GROUP, nextEvent, false);
                          nextEvent++;
                        }
                        if (subArea.Wheel.ValueDown != null)
                          this.ParseNumVariables(subArea.Wheel.ValueDown);
                      }
                    }
                    catch
                    {
                    }
                  }
                }
              }
            }
          }
          foreach (Element element in gauge.gaugeDef.elements)
          {
            if (element.Shift != null)
              this.ParseNumVariables(element.Shift.Value);
            if (element.ShiftB != null)
              this.ParseNumVariables(element.ShiftB.Value);
            if (element.Roll != null)
              this.ParseNumVariables(element.Roll.Value);
            if (element.Rotate != null)
              this.ParseNumVariables(element.Rotate.Value);
            if (element.GaugeText != null)
              this.ParseNumVariables(element.GaugeText.Value);
            if (element.Visible != null)
            {
              // Any existing Value is replaced by one that wraps the Visible RPN, so it can be
              // parsed and evaluated like the other element values.
              element.Visible.Value = new Value();
              element.Visible.Value.RPN = element.Visible.RPN;
              this.ParseNumVariables(element.Visible.Value);
            }
          }
        }
      }
      // Registered after all numeric definitions are added, so VAL_DATA replies arrive as
      // varValDataStruct.
      this.Sim.RegisterDataDefineStruct<varValDataStruct>(DEFINITIONS.VAL_DATA);
      this.varStrTag = 0U;
      // String variables only occur in GaugeText values, so only those are scanned.
      foreach (FlightSimGauge gauge in this.gaugeList)
      {
        if (gauge.gaugeDef == null)
          continue;
        foreach (Element element in gauge.gaugeDef.elements)
        {
          if (element.GaugeText != null)
            this.ParseStringVariables(element.GaugeText.Value);
        }
      }
      this.Sim.RegisterDataDefineStruct<varStrDataStruct>(DEFINITIONS.STR_DATA);
    }

    /// <summary>
    /// Runs one scan for each variable header listed in Definitions.varGetHeaders.
    /// </summary>
    private void ParseNumVariables(Value val)
    {
      if (val == null)
        return;
      foreach (string varGetHeader in Definitions.varGetHeaders)
        this.AddNumVariable(val, varGetHeader);
    }

    /// <summary>
    /// Finds each occurrence of varHeader in the RPN and records it. Example: "(A:AIRSPEED
    /// INDICATED, knots) 2 *" gives the variable "(A:AIRSPEED INDICATED, knots)", the name
    /// "AIRSPEED INDICATED" and the unit "knots", defined as FLOAT64 under the current tag, after
    /// which the tag advances. It assumes a ")" follows each header occurrence.
    /// </summary>
    private void AddNumVariable(Value val, string varHeader)
    {
      if (val == null)
        return;
      if (val.variablesInRPN == null)
        val.variablesInRPN = new List<string>();
      int position = val.RPN.IndexOf(varHeader);
      while (position >= 0)
      {
        int endIndex = val.RPN.IndexOf(")", position);
        string variable = val.RPN.Substring(position, endIndex - position + 1);
        if (varHeader.Equals("(A:") || varHeader.Equals("(P:") || varHeader.Equals("(E:"))
        {
          string[] parts = variable.Split(',');
          // Only text with exactly one comma is treated as a name/unit pair; anything else is not
          // registered or listed.
          if (parts.Length == 2)
          {
            if (!this.variableList.ContainsKey(variable))
            {
              string name = parts[0].Substring(3).Trim();
              string unit = parts[1].Substring(0, parts[1].Length - 1).Trim();
              // String units are left for AddStringVariable; they are listed in the Value only.
              if (!unit.ToLower().Contains("string"))
              {
                this.profile.StartupLog("GetVar: " + name + ", " + unit + " - " + (this.sendIdCounter++).ToString());
                this.Sim.AddToDataDefinition(DesktopFIPHandler.DEFINITIONS.VAL_DATA, name, unit, SIMCONNECT_DATATYPE.FLOAT64, 0.0f, this.varValTag);
                this.variableList.Add(variable, this.varValTag);
                ++this.varValTag;
              }
            }
            if (!val.variablesInRPN.Contains(variable))
              val.variablesInRPN.Add(variable);
          }
        }
        else
        {
          if (!this.variableList.ContainsKey(variable))
          {
            // Other headers are run once through the script handler, and the text is stored with
            // the current varValTag, which is not advanced.
            ScriptHandler.Instance.ExecuteRemoteScriptCode(variable);
            this.variableList.Add(variable, this.varValTag);
          }
          if (!val.variablesInRPN.Contains(variable))
            val.variablesInRPN.Add(variable);
        }
        // Scanning resumes at the closing parenthesis, so each occurrence is handled once and
        // repeated variables only dedupe.
        position = val.RPN.IndexOf(varHeader, endIndex);
      }
    }

    /// <summary>
    /// String counterpart of ParseNumVariables, run after VAL_DATA is registered.
    /// </summary>
    private void ParseStringVariables(Value val)
    {
      if (val == null)
        return;
      foreach (string varGetHeader in Definitions.varGetHeaders)
        this.AddStringVariable(val, varGetHeader);
    }

    /// <summary>
    /// Uses the same scan as AddNumVariable, but registers only A/P/E variables whose unit contains
    /// "string" (in any case) as 64-character STR_DATA entries. L variables whose text contains ",
    /// String" are added to MainWindow.LocalVariables with an empty value.
    /// </summary>
    private void AddStringVariable(Value val, string varHeader)
    {
      if (val == null)
        return;
      if (val.variablesInRPN == null)
        val.variablesInRPN = new List<string>();
      int position = val.RPN.IndexOf(varHeader);
      while (position >= 0)
      {
        int endIndex = val.RPN.IndexOf(")", position);
        string variable = val.RPN.Substring(position, endIndex - position + 1);
        if (varHeader.Equals("(A:") || varHeader.Equals("(P:") || varHeader.Equals("(E:"))
        {
          string[] parts = variable.Split(',');
          if (parts.Length == 2)
          {
            if (!this.variableList.ContainsKey(variable))
            {
              string name = parts[0].Substring(3).Trim();
              string unit = parts[1].Substring(0, parts[1].Length - 1).Trim();
              if (unit.ToLower().Contains("string") && !this.stringList.ContainsKey(variable))
              {
                this.profile.StartupLog("GetVar: " + name + ", " + unit + " - " + (this.sendIdCounter++).ToString());
                // The unit is passed as null because a string variable is requested without a
                // unit.
                this.Sim.AddToDataDefinition(DesktopFIPHandler.DEFINITIONS.STR_DATA, name, null, SIMCONNECT_DATATYPE.STRING64, 0.0f, this.varStrTag);
                this.stringList.Add(variable, this.varStrTag);
                ++this.varStrTag;
              }
            }
            if (!val.variablesInRPN.Contains(variable))
              val.variablesInRPN.Add(variable);
          }
        }
        else if (varHeader.Equals("(L:") && variable.Contains(", String"))
        {
          if (!MainWindow.LocalVariables.ContainsKey(variable))
            MainWindow.LocalVariables.Add(variable, new LVarValue(""));
          if (!val.variablesInRPN.Contains(variable))
            val.variablesInRPN.Add(variable);
        }
        position = val.RPN.IndexOf(varHeader, endIndex);
      }
    }

    private void simconnect_OnRecvEvent(SimConnect sender, SIMCONNECT_RECV_EVENT recEvent)
    {
      // Only the PAUSE subscription is handled here; dwData 1 means paused, and polling is
      // suspended while paused.
      if (recEvent.uEventID != (uint) EVENTS.PAUSE)
        return;
      if (recEvent.dwData == 1U)
        this.simpaused = true;
      else
        this.simpaused = false;
    }

    /// <summary>
    /// Reply to the "AircraftLoaded" state request sent from simconnect_OnRecvOpen; it asks for the
    /// aircraft title.
    /// </summary>
    private void simconnect_OnRecvSystemState(
      SimConnect sender,
      SIMCONNECT_RECV_SYSTEM_STATE recEvent)
    {
      this.Sim.RequestDataOnSimObject(DesktopFIPHandler.DATA_REQUESTS.REQUEST_AC_DATA, DesktopFIPHandler.DEFINITIONS.AC_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
    }

    private void simconnect_OnRecvEventFilename(
      SimConnect sender,
      SIMCONNECT_RECV_EVENT_FILENAME recEvent)
    {
      // FlightLoaded and AircraftLoaded both reload the aircraft title so the matching template
      // can be applied.
      switch (recEvent.uEventID)
      {
        case (uint) EVENTS.FLIGHTLOAD:
        case (uint) EVENTS.AIRCRAFTLOAD:
          this.Sim.RequestDataOnSimObject(DesktopFIPHandler.DATA_REQUESTS.REQUEST_AC_DATA, DesktopFIPHandler.DEFINITIONS.AC_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
          break;
      }
    }

    /// <summary>
    /// The first exception after PrepareErrorBaseline becomes the baseline; later ones are logged
    /// with their distance from it.
    /// </summary>
    private void simconnect_OnRecvException(SimConnect sender, SIMCONNECT_RECV_EXCEPTION data)
    {
      if (this.forceError)
      {
        this.forceError = false;
        this.forceErrorSendId = data.dwSendID;
      }
      else
        this.profile.logIt("Exception received: " + data.dwException.ToString() + " from send id " + data.dwSendID.ToString() + " errloc " + (data.dwSendID - this.forceErrorSendId).ToString());
    }

    /// <summary>
    /// Routes replies by request id; it also runs during offline mode if the wrapper delivers data
    /// through it.
    /// </summary>
    private void simconnect_OnRecvSimobjectData(
      SimConnect sender,
      SIMCONNECT_RECV_SIMOBJECT_DATA data)
    {
      if (this.AppIsStopping)
        return;
      try
      {
        // The lock is cleared, and its counter reset, by whichever reply is last in the round,
        // depending on which tagged requests were sent.
        switch ((DATA_REQUESTS) data.dwRequestID)
        {
          case DATA_REQUESTS.USER_DATA_LOOP_MAIN:
            this.variableData.mainData = (mainDataStruct) data.dwData[0];
            if (this.varValTag == 0U && this.varStrTag == 0U)
            {
              this.sclock = false;
              this.scblock = 0;
              break;
            }
            break;
          case DATA_REQUESTS.USER_DATA_LOOP_VAL:
            this.variableData.vals = (varValDataStruct) data.dwData[0];
            if (this.varStrTag == 0U)
            {
              this.sclock = false;
              this.scblock = 0;
              break;
            }
            break;
          case DATA_REQUESTS.USER_DATA_LOOP_STR:
            this.variableData.strs = (varStrDataStruct) data.dwData[0];
            this.sclock = false;
            this.scblock = 0;
            break;
          case DATA_REQUESTS.REQUEST_AC_DATA:
            // The title selects the aircraft configuration, and a configured layout is applied
            // when its guid differs from the one currently shown.
            this.currentAircraftTitle = (acStruct) data.dwData[0];
            this.currentConfig = this.profile.GetConfig(this.currentAircraftTitle.title);
            if (this.currentConfig != null && this.currentConfig.desktopGaugesTemplateGuid != Guid.Empty && (this.currentTemplate.Equals(Guid.Empty) || !this.currentTemplate.Equals(this.currentConfig.desktopGaugesTemplateGuid)))
            {
              foreach (DesktopFipTemplate desktopFipTemplate in this.profile.DesktopFipTemplates)
              {
                if (desktopFipTemplate.guid.Equals(this.currentConfig.desktopGaugesTemplateGuid))
                {
                  this.Cw_OnApplyLayout(desktopFipTemplate);
                  break;
                }
              }
            }
            // The first aircraft reply starts the timers when connected to the simulator.
            if (!this.dataTimer.IsEnabled)
              this.dataTimer.Start();
            if (!this.displayTimer.IsEnabled)
            {
              this.displayTimer.Start();
              break;
            }
            break;
        }
      }
      catch (Exception ex)
      {
        // Only exceptions whose stack trace passes through Marshal end the handler by queuing a
        // stop; others are ignored.
        if (!ex.StackTrace.Contains("InteropServices.Marshal"))
          return;
        this._stop.Enqueue(true);
      }
    }

    /// <summary>
    /// Asks which aircraft is loaded as soon as the connection opens; the reply comes to
    /// simconnect_OnRecvSystemState.
    /// </summary>
    private void simconnect_OnRecvOpen(SimConnect sender, SIMCONNECT_RECV_OPEN data)
    {
      this.Sim.RequestSystemState(DesktopFIPHandler.DATA_REQUESTS.SYSTEM_STATE, "AircraftLoaded");
    }

    /// <summary>
    /// The simulator has closed; the connection is released and the queued stop closes this window
    /// on the next data tick.
    /// </summary>
    private void simconnect_OnRecvQuit(SimConnect sender, SIMCONNECT_RECV data)
    {
      this.Sim.Dispose();
      this.Sim = null;
      this._stop.Enqueue(true);
    }

    /// <summary>
    /// Opens the layout manager as a modal dialog over the current windows; a layout applied there
    /// goes through Cw_OnApplyLayout.
    /// </summary>
    private void BSaveTempl_Click(object sender, RoutedEventArgs e)
    {
      DesktopFIPTemplateManager desktopFipTemplateManager = new DesktopFIPTemplateManager(this.activeFips);
      desktopFipTemplateManager.OnApplyLayout += new DesktopFIPTemplateManager.ApplyLayoutDelegate(this.Cw_OnApplyLayout);
      desktopFipTemplateManager.Owner = this;
      desktopFipTemplateManager.ShowDialog();
    }

    /// <summary>
    /// Replaces the profile's gauge list with the template's definitions, rebuilds the windows, and
    /// stores the template guid in the current aircraft configuration, marking it changed. Without
    /// a current configuration only the layout is applied.
    /// </summary>
    private void Cw_OnApplyLayout(DesktopFipTemplate template)
    {
      if (template == null || template.FipsList == null)
        return;
      this.currentTemplate = template.guid;
      this.profile.DesktopFips.FipsList.Clear();
      this.profile.DesktopFips.FipsList.AddRange(template.FipsList);
      this.ActivateFIPs();
      if (this.currentConfig == null)
        return;
      this.currentConfig.desktopGaugesTemplateGuid = template.guid;
      this.profile.configChanged = true;
    }

    /// <summary>
    /// Closes every window first, then makes one window and control for each definition in the
    /// profile list; definitions whose gauge is not found get none.
    /// </summary>
    private void ActivateFIPs()
    {
      this.CloseFIPs();
      foreach (DesktopFipDef fips in this.profile.DesktopFips.FipsList)
      {
        this.CreateDesktopFip(fips);
        if (fips.myFip != null)
        {
          fips.myFip.myControl = new DesktopFIPControl(fips, this.gaugeList);
          fips.myFip.myControl.OnSelect += new DesktopFIPControl.ControlSelected(this.MyFipControl_OnSelect);
          fips.myFip.myControl.OnDeSelect += new DesktopFIPControl.ControlDeSelected(this.MyFipControl_OnDeSelect);
          fips.myFip.myControl.OnResetPosAndSize += new DesktopFIPControl.ResetPosAndSize(this.MyControl_OnResetPosAndSize);
          this.fipsPanel.Children.Add(fips.myFip.myControl);
          this.activeFips.Add(fips.myFip);
        }
      }
    }

    /// <summary>
    /// Arms the baseline capture before adding the CAUSE_ERROR definition and restarts the log
    /// numbering at zero.
    /// </summary>
    private void PrepareErrorBaseline()
    {
      this.forceError = true;
      this.Sim.AddToDataDefinition(DEFINITIONS.CAUSE_ERROR, "Blurb", "Blurb", SIMCONNECT_DATATYPE.FLOAT64, 0.0f, SimConnect.SIMCONNECT_UNUSED);
      this.sendIdCounter = 0;
    }

    /// <summary>
    /// Reaches each window through its definition, unhooks the handlers, removes its control from
    /// the panel, marks it shutdown and closes it; activeFips is emptied afterwards.
    /// </summary>
    private void CloseFIPs()
    {
      foreach (DesktopFIP activeFip in this.activeFips)
      {
        if (activeFip != null && activeFip.myDefinition != null && activeFip.myDefinition.myFip != null)
        {
          try
          {
            activeFip.myDefinition.myFip.OnMouseAction -= new DesktopFIP.MouseAction(this.DeskFip_OnMouseAction);
            if (activeFip.myDefinition.myFip.myControl != null)
            {
              activeFip.myDefinition.myFip.myControl.OnSelect -= new DesktopFIPControl.ControlSelected(this.MyFipControl_OnSelect);
              activeFip.myDefinition.myFip.myControl.OnDeSelect -= new DesktopFIPControl.ControlDeSelected(this.MyFipControl_OnDeSelect);
              activeFip.myDefinition.myFip.myControl.OnResetPosAndSize -= new DesktopFIPControl.ResetPosAndSize(this.MyControl_OnResetPosAndSize);
              this.fipsPanel.Children.Remove(activeFip.myDefinition.myFip.myControl);
            }
            activeFip.myDefinition.myFip.shutdown = true;
            activeFip.myDefinition.myFip.Close();
          }
          catch
          {
          }
        }
      }
      this.activeFips.Clear();
    }

    /// <summary>
    /// Layout for AC_DATA replies; Pack = 1 keeps the two 256-character fields back to back, in the
    /// order they were defined.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct acStruct
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string title;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string category;
    }

    /// <summary>
    /// Holds the latest reply of each data loop request; replaced field by field as each reply
    /// arrives.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct variableDataStruct
    {
      public mainDataStruct mainData;
      public varValDataStruct vals;
      public varStrDataStruct strs;
    }

    /// <summary>
    /// Layout for MAIN_DATA: three doubles and a 32-character string, in definition order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct mainDataStruct
    {
      public double latitude;
      public double longitude;
      public double heading;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
      public string currWp;
    }

    /// <summary>
    /// A tagged reply fills consecutive id/value pairs; the struct has room for 200.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct varValDataStruct
    {
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
      public SingleValVar[] vals;
    }

    /// <summary>
    /// Room for 10 tagged id/string pairs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct varStrDataStruct
    {
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
      public SingleStrVar[] strs;
    }

    /// <summary>
    /// With Pack = 1 each entry is 12 bytes: a 4-byte tag followed by an 8-byte double, with no
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SingleValVar
    {
      public uint id;
      public double value;
    }

    /// <summary>
    /// A 4-byte tag followed by a fixed 64-character string, matching the STRING64 definitions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SingleStrVar
    {
      public uint id;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
      public string str;
    }

    /// <summary>
    /// Request ids that simconnect_OnRecvSimobjectData switches on; the three USER_DATA_LOOP ids
    /// form one polling round.
    /// </summary>
    public enum DATA_REQUESTS
    {
      NO_REQUEST = 0,
      USER_DATA_LOOP_MAIN = 1,
      USER_DATA_LOOP_VAL = 2,
      USER_DATA_LOOP_STR = 3,
      REQUEST_AC_DATA = 4,
      SYSTEM_STATE = 5
    }

    /// <summary>
    /// Data definition ids: MAIN_DATA and AC_DATA are fixed, VAL_DATA and STR_DATA are built by
    /// PrepareGauges, and CAUSE_ERROR is used only by PrepareErrorBaseline.
    /// </summary>
    public enum DEFINITIONS
    {
      MAIN_DATA = 0,
      VAL_DATA = 1,
      STR_DATA = 2,
      AC_DATA = 3,
      CAUSE_ERROR = 4
    }
  }
}
