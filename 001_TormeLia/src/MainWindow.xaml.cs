/*
 * Connects a WPF window to FSX or Prepar3D through the SimConnect managed wrapper, works out which
 * aircraft is loaded, and keeps a per-aircraft configuration, position data and the active flight
 * plan up to date. The connect button creates the wrapper with this window's handle, and a message
 * hook pumps SimConnect replies into the handlers on the UI thread. The startup chain runs from
 * the open reply, to an "AircraftLoaded" system-state request that yields the air file, to an
 * aircraft-data request whose reply resolves the configuration and turns processing on. A shared
 * 8192-byte client data area carries text commands and JSON replies for collecting LVAR names and
 * for observing events, and both collections use one buffer. Disconnect stops the panel and gauge
 * handlers, disposes the wrapper and saves the profile.
 */
using HidLibrary;
using TormeLia.DialogClasses;
using TormeLia.SaitekPanels;
using TormeLia.Scripting;
using TormeLia.SimConnectDefinitions;
using TormeLia.SimConnector;
using TormeLia.WebAPI.FlightPlans;
using TormeLia.WebAPI.JSON;
using TormeLia.Templates;
using TormeLia.VirtualGauges;
using Microsoft.Win32;
using Newtonsoft.Json;
using Imp.PortMidiDotNet;
using SharpDX.DirectInput;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using LockheedMartin.Prepar3D.SimConnect;
using System.Windows.Markup;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Speech.Synthesis;


namespace TormeLia
{
  public partial class MainWindow : Window
  {
    #region SimConnect methods

    /// <summary>
    /// Registers every handler, system-event subscription, data definition and the client data area
    /// on a freshly created connection. It must run after Sim is assigned and before
    /// ButtonConnect_Click issues its requests, because those requests use the USER_DATA definition
    /// made here. An exception stops the remaining registrations but is only logged, so the caller
    /// still reports the connection as made.
    /// </summary>
    private void InitDataRequest()
    {
      simpaused = false;

      try
      {
        // Sim.Connect is a new SimConnect object on each connect, so attaching the handlers here
        // does not stack them across reconnects.
        Sim.Connect.OnRecvException += new SimConnect.RecvExceptionEventHandler(simconnect_OnRecvException);
        Sim.Connect.OnRecvOpen += new SimConnect.RecvOpenEventHandler(simconnect_OnRecvOpen);
        Sim.Connect.OnRecvQuit += new SimConnect.RecvQuitEventHandler(simconnect_OnRecvQuit);
        Sim.Connect.OnRecvSystemState += new SimConnect.RecvSystemStateEventHandler(simconnect_OnRecvSystemState);
        Sim.Connect.OnRecvSimobjectData += new SimConnect.RecvSimobjectDataEventHandler(simconnect_OnRecvSimobjectData);
        Sim.Connect.OnRecvEvent += new SimConnect.RecvEventEventHandler(simconnect_OnRecvEvent);
        // The enum value is the client ID that comes back in uEventID, and simconnect_OnRecvEvent
        // casts it back to EVENTS to pick its case.
        Sim.Connect.SubscribeToSystemEvent(EVENTS.PAUSE, "Pause");
        Sim.Connect.SubscribeToSystemEvent(EVENTS.CRASHED, "Crashed");
        Sim.Connect.SubscribeToSystemEvent(EVENTS.SIMSTART, "SimStart");
        Sim.Connect.SubscribeToSystemEvent(EVENTS.SIMSTOP, "SimStop");
        Sim.Connect.SubscribeToSystemEvent(EVENTS.SIM, "Sim");
        Sim.Connect.SubscribeToSystemEvent(EVENTS.VIEW, "View");
        // FlightLoaded, AircraftLoaded and FlightPlanActivated carry a file name, so their
        // notifications come through this handler and not through OnRecvEvent.
        Sim.Connect.OnRecvEventFilename += new SimConnect.RecvEventFilenameEventHandler(simconnect_OnRecvEventFilename);
        Sim.Connect.SubscribeToSystemEvent(EVENTS.FLIGHTLOAD, "FlightLoaded");
        Sim.Connect.SubscribeToSystemEvent(EVENTS.AIRCRAFTLOAD, "AircraftLoaded");
        Sim.Connect.SubscribeToSystemEvent(EVENTS.FLIGHTPLANLOAD, "FlightPlanActivated");

        // Each named sim event is paired with the EVENTS value that simconnect_OnRecvEvent
        // switches on. Of these six, only GPS_FLIGHTPLAN_BUTTON and DISPLAY_FLIGHTPLAN have a case
        // there, which starts a flight plan reload.
        EventAssignmentCache.Instance.BindEvent(Sim.Connect, "G1000_MFD_ZOOMIN_BUTTON", EVENTS.MFD_ZOOM_IN);
        EventAssignmentCache.Instance.BindEvent(Sim.Connect, "G1000_MFD_ZOOMOUT_BUTTON", EVENTS.MFD_ZOOM_OUT);
        EventAssignmentCache.Instance.BindEvent(Sim.Connect, "G1000_MFD_PAGE_KNOB_INC", EVENTS.MFD_PAGE_UP);
        EventAssignmentCache.Instance.BindEvent(Sim.Connect, "G1000_MFD_PAGE_KNOB_DEC", EVENTS.MFD_PAGE_DOWN);
        EventAssignmentCache.Instance.BindEvent(Sim.Connect, "GPS_FLIGHTPLAN_BUTTON", EVENTS.GPS_FLIGHTPLAN_BUTTON);
        EventAssignmentCache.Instance.BindEvent(Sim.Connect, "G1000_MFD_FLIGHTPLAN_BUTTON", EVENTS.DISPLAY_FLIGHTPLAN);

        // With false as the maskable argument, this client does not mask the events, so the
        // simulator still receives them after this client is notified.
        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.GPS_GROUP, EVENTS.MFD_ZOOM_IN, false);
        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.GPS_GROUP, EVENTS.MFD_ZOOM_OUT, false);
        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.GPS_GROUP, EVENTS.MFD_PAGE_UP, false);
        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.GPS_GROUP, EVENTS.MFD_PAGE_DOWN, false);
        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.GPS_GROUP, EVENTS.GPS_FLIGHTPLAN_BUTTON, false);
        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.GPS_GROUP, EVENTS.DISPLAY_FLIGHTPLAN, false);
        Sim.Connect.SetNotificationGroupPriority(NOTIFICATION_GROUPS.GPS_GROUP, SimConnect.SIMCONNECT_GROUP_PRIORITY_HIGHEST_MASKABLE);

        EventAssignmentCache.Instance.BindEvent(Sim.Connect, "CAPTURE_SCREENSHOT", EVENTS.SCREENSHOT);

        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.EVENT_GROUP, EVENTS.SCREENSHOT, false);

        // The order and data types of these six entries set the byte layout that userDataStruct
        // must match field for field. Adding, removing or reordering an entry without changing the
        // struct shifts every later value.
        Sim.Connect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PLANE LATITUDE", "Degrees", SIMCONNECT_DATATYPE.FLOAT64, 0f, SimConnect.SIMCONNECT_UNUSED);
        Sim.Connect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PLANE LONGITUDE", "Degrees", SIMCONNECT_DATATYPE.FLOAT64, 0f, SimConnect.SIMCONNECT_UNUSED);
        Sim.Connect.AddToDataDefinition(DEFINITIONS.USER_DATA, "PLANE ALTITUDE", "Feet", SIMCONNECT_DATATYPE.FLOAT64, 0f, SimConnect.SIMCONNECT_UNUSED);
        Sim.Connect.AddToDataDefinition(DEFINITIONS.USER_DATA, "STATIC CG TO GROUND", "Feet", SIMCONNECT_DATATYPE.FLOAT64, 0f, SimConnect.SIMCONNECT_UNUSED);
        Sim.Connect.AddToDataDefinition(DEFINITIONS.USER_DATA, "GROUND VELOCITY", "knots", SIMCONNECT_DATATYPE.INT64, 0f, SimConnect.SIMCONNECT_UNUSED);
        Sim.Connect.AddToDataDefinition(DEFINITIONS.USER_DATA, "SIM ON GROUND", "Bool", SIMCONNECT_DATATYPE.INT64, 0f, SimConnect.SIMCONNECT_UNUSED);

        // IMPORTANT: register it with the simconnect managed wrapper marshaller
        // if you skip this step, you will only receive a uint in the .dwData field.
        Sim.Connect.RegisterDataDefineStruct<userDataStruct>(DEFINITIONS.USER_DATA);

        // Each entry is a fixed 256-byte string, which matches the two ByValTStr fields of
        // acStruct.
        Sim.Connect.AddToDataDefinition(DEFINITIONS.AC_DATA, "TITLE", null, SIMCONNECT_DATATYPE.STRING256, 0.0f, SimConnect.SIMCONNECT_UNUSED);
        Sim.Connect.AddToDataDefinition(DEFINITIONS.AC_DATA, "CATEGORY", null, SIMCONNECT_DATATYPE.STRING256, 0.0f, SimConnect.SIMCONNECT_UNUSED);

        // IMPORTANT: register it with the simconnect managed wrapper marshaller
        // if you skip this step, you will only receive a uint in the .dwData field.
        Sim.Connect.RegisterDataDefineStruct<acStruct>(DEFINITIONS.AC_DATA);

        Sim.Connect.MapClientEventToSimEvent(EVENTS.SLEW_TOGGLE, "SLEW_TOGGLE");
        Sim.Connect.AddClientEventToNotificationGroup(NOTIFICATION_GROUPS.EVENT_GROUP, EVENTS.SLEW_TOGGLE, false);
        Sim.Connect.SetNotificationGroupPriority(NOTIFICATION_GROUPS.EVENT_GROUP, SimConnect.SIMCONNECT_GROUP_PRIORITY_HIGHEST);

        // The name is mapped to the area ID before CreateClientData, so that any other client
        // opening the same name shares this 8192-byte block.
        Sim.Connect.OnRecvClientData += new SimConnect.RecvClientDataEventHandler(Simconnect_OnRecvClientData);
        Sim.Connect.MapClientDataNameToID("MelbetraJsonLvContainer", CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA);
        Sim.Connect.CreateClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, (uint)CLIENT_AREA_SIZE, SIMCONNECT_CREATE_CLIENT_DATA_FLAG.DEFAULT);

        // A single entry at offset 0 covering the whole area makes one reply the full buffer. That
        // is why caJsonStruct.json has a SizeConst of CLIENT_AREA_SIZE.
        Sim.Connect.AddToClientDataDefinition(DEFINITIONS.JSON_STRING, 0, (uint)CLIENT_AREA_SIZE, 0, 0);

        // The helper method is used here because client data needs SIMCONNECT_RECV_CLIENT_DATA as
        // its receive type, unlike the object data registered above.
        RegisterClientDataDefineStruct<caJsonStruct>(DEFINITIONS.JSON_STRING);
      }
      catch (Exception ex)
      {
        profile.logIt("Exception in initDataRequest" + ex.Message);
        profile.logIt(ex.StackTrace);
      }
    }

    /// <summary>
    /// Tells the wrapper's marshaller to unpack client data for definition dwID as T, so handlers
    /// can cast element 0 of dwData to T.
    /// </summary>
    public void RegisterClientDataDefineStruct<T>(Enum dwID)
    {
      Sim.Connect.RegisterStruct<SIMCONNECT_RECV_CLIENT_DATA, T>(dwID);
    }

    /// <summary>
    /// Handles replies from the helper module through the shared JSON client-data area. Commands
    /// are written into the same buffer the replies come back in, so each reply can be the echo of
    /// this client's own command. Any exception is logged.
    /// </summary>
    private void Simconnect_OnRecvClientData(SimConnect sender, SIMCONNECT_RECV_CLIENT_DATA data)
    {
      try
      {
        // LVAR collection and event collection read the same area, and only the request ID used
        // when each subscribed tells their replies apart.
        DATA_REQUESTS rid = (DATA_REQUESTS)data.dwRequestID;
        switch (rid)
        {
          case DATA_REQUESTS.GET_LVAR_DEFS:
            // The counter rises on every reply. Replies 1 and 2 after a reset are dropped unread,
            // replies 3 to 10 are parsed, and the 11th arrives as 11 > 10 and ends the collection
            // as failed. Only a batch containing "cnt" resets it to 0.
            lvarDefCounter++;
            if (lvarDefCounter < 3) break;
            if (lvarDefCounter > 10)
            {
              // close request
              Sim.RequestClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DATA_REQUESTS.GET_LVAR_DEFS, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_PERIOD.NEVER, SIMCONNECT_CLIENT_DATA_REQUEST_FLAG.DEFAULT);
              lvarDefCounter = 0;
              lvarDefMsg.Close();
              TimedMessageBox failedMsg = new TimedMessageBox("Collection failed!", 3);
              failedMsg.Owner = this;
              failedMsg.Show();
              break;
            }
            // This cast depends on the RegisterClientDataDefineStruct call in InitDataRequest.
            // Malformed JSON further down throws, and the outer catch only logs it, so the counter
            // keeps running.
            caJsonStruct result = (caJsonStruct)((object[])data.dwData)[0];
            // Trim('\0') strips NULs from both ends. The zero padding left by clearing the buffer
            // therefore does not reach the JSON parser.
            var resultString = Encoding.ASCII.GetString(result.json).Trim('\0');
            // A buffer that still starts with this client's own "GetVars" command is skipped.
            if (!resultString.StartsWith("GetVars"))
            {
              LvarDefCommObj jsonResult = JsonConvert.DeserializeObject<LvarDefCommObj>(resultString);
              if (jsonResult != null)
              {
                if (jsonResult.lvars != null)
                {
                  foreach (string var in jsonResult.lvars)
                  {
                    // "cnt" and "end" are markers in the list and not variable names. Duplicates
                    // across batches are removed with a linear Contains check.
                    if (!var.Equals("cnt") && !var.Equals("end"))
                    {
                      if (!lVarDefComm.lvars.Contains(var))
                      {
                        lVarDefComm.lvars.Add(var);
                      }
                    }
                  }
                  // "cnt" means more batches follow. The counter restarts and "GetVars" is written
                  // again to ask for the next one.
                  if (jsonResult.lvars.Contains("cnt"))
                  {
                    lvarDefCounter = 0;

                    byte[] command = Encoding.ASCII.GetBytes("GetVars");
                    // The whole buffer is zeroed before the command is copied in, so no bytes from
                    // a longer earlier reply trail after "GetVars".
                    for (int t = 0; t < CLIENT_AREA_SIZE; t++)
                    {
                      lvarDefJson.json[t] = 0;
                    }
                    command.CopyTo(lvarDefJson.json, 0);
                    Sim.SetClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_SET_FLAG.DEFAULT, lvarDefJson);
                  }
                  else
                  {
                    // A batch without "cnt" is the last one. Example: ["A","B","cnt"] stores A and
                    // B and asks again, while a later ["C","end"] stores C and ends here. The
                    // subscription is stopped, the names are loaded into FlightSimVariableList and
                    // sorted, and they are written out.
                    Sim.RequestClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DATA_REQUESTS.GET_LVAR_DEFS, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_PERIOD.NEVER, SIMCONNECT_CLIENT_DATA_REQUEST_FLAG.DEFAULT);
                    // A zero first byte makes the area read as an empty string for whoever reads
                    // it next.
                    lvarDefJson.json[0] = 0;
                    Sim.SetClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_SET_FLAG.DEFAULT, lvarDefJson);
                    foreach (string lvar in lVarDefComm.lvars)
                    {
                      FlightSimVariableList.Instance.AddLocalSimvar(lvar);
                    }
                    FlightSimVariableList.Instance.SortLists();
                    try
                    {
                      // The file is overwritten on each collection, one "L,name" line per
                      // variable. Any write error is swallowed, so the success message still
                      // shows.
                      using (StreamWriter outputFile = new StreamWriter(Path.Combine(profile.configPath, "lvarscan.csv")))
                      {
                        foreach (var item in lVarDefComm.lvars)
                        {
                          outputFile.WriteLine("L," + item);
                        }
                      }
                    }
                    catch
                    {
                    }
                    lvarDefMsg.Close();
                    TimedMessageBox succeedMsg = new TimedMessageBox("LVARs collected!", 3);
                    succeedMsg.Owner = this;
                    succeedMsg.Show();
                  }
                }
              }
            }
            break;
          case DATA_REQUESTS.GET_EVENTS:
            // Event collection follows the same echo rule. Each reply that parses, with or without
            // events, is followed by writing "StartCollectEvents" again, so collection continues as
            // long as replies come in.
            caJsonStruct result2 = (caJsonStruct)((object[])data.dwData)[0];
            var resultString2 = Encoding.ASCII.GetString(result2.json).Trim('\0');
            if (!resultString2.StartsWith("StartCollectEvents"))
            {
              LvarDefCommObj jsonResult = JsonConvert.DeserializeObject<LvarDefCommObj>(resultString2);
              if (jsonResult != null)
              {
                // If the observer window has closed, the batch is dropped, but the command below
                // is still written.
                if (jsonResult.events != null && eventObserver != null)
                {
                  // Every entry of the batch is passed to the observer.
                  for (int i = 0; i < jsonResult.events.Count; i++)
                  {
                    eventObserver.AddEventString(jsonResult.events[i]);
                  }
                }
              }

              byte[] command = Encoding.ASCII.GetBytes("StartCollectEvents");
              // The buffer is cleared in full for the same reason as in the LVAR branch.
              for (int t = 0; t < CLIENT_AREA_SIZE; t++)
              {
                lvarDefJson.json[t] = 0;
              }
              command.CopyTo(lvarDefJson.json, 0);
              Sim.SetClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_SET_FLAG.DEFAULT, lvarDefJson);

            }
            break;
        }
      }
      catch (Exception ex)
      {
        profile.logIt("Simconnect_OnRecvClientData " + ex.Message);
      }
    }

    /// <summary>
    /// Handles replies to the three object-data requests: the one-off aircraft title, the
    /// one-second position polls, and the one-off round trips that wait for a saved flight file.
    /// </summary>
    private void simconnect_OnRecvSimobjectData(SimConnect sender, SIMCONNECT_RECV_SIMOBJECT_DATA data)
    {
      // sdesc is never changed, so every logged exception reads "root".
      string sdesc = "root";
      try
      {
        DATA_REQUESTS rid = (DATA_REQUESTS)data.dwRequestID;
        switch (rid)
        {
          case DATA_REQUESTS.REQUEST_AC_DATA:
            // Clearing first sets ProcessingActive to false and drops the old configuration. The
            // UI lock and master indicators are hidden until a master configuration is found.
            currentAircraftTitle = (acStruct)((object[])data.dwData)[0];
            ClearConfig();

            spLoadedFromMaster.Visibility = Visibility.Hidden;
            rectLock.Visibility = Visibility.Hidden;
            cbLoadedFromMaster.IsChecked = false;
            lbLoadedFromMaster.Content = "";

            // The aircraft title is the key for the stored configuration.
            currentConfig = profile.GetConfig(currentAircraftTitle.title);

            if (currentConfig != null)
            {
              // A configuration marked loadFromMaster takes its controls from the master found by
              // air file ID. If no master exists, currentConfig becomes null and the block below
              // handles it as a new aircraft.
              if (currentConfig.loadFromMaster)
              {
                // airFile must already be set by the SYSTEM_STATE or AIRCRAFTLOAD handlers. A null
                // path makes FileInfo throw, the catch logs it, and ProcessingActive stays false.
                FileInfo fi = new FileInfo(airFile);
                // The ID is the last folder plus the file name. For example, a path ending in
                // \C172\plane.air gives "C172\plane.air", so it does not depend on the install
                // location.
                String fidCheckString = Path.Combine(fi.Directory.Name, fi.Name);
                AircraftConfiguration fromMasterConfig = profile.GetConfigByAirfileId(fidCheckString);
                if (fromMasterConfig != null)
                {
                  spLoadedFromMaster.Visibility = Visibility.Visible;
                  rectLock.Visibility = Visibility.Visible;
                  cbLoadedFromMaster.IsChecked = true;
                  lbLoadedFromMaster.Content = fromMasterConfig.aircraftId;

                  currentConfig.Clear();
                  currentConfig.CloneMergeControls(fromMasterConfig);
                }
                else
                {
                  currentConfig = null;
                }
              }
            }

            FileInfo fi2 = new FileInfo(airFile);
            string fileId = Path.Combine(fi2.Directory.Name, fi2.Name);

            // With no usable configuration, a master that shares the air file is cloned under this
            // title and marked loadFromMaster. Otherwise an empty configuration is made. Either
            // way it is added to configDb.
            if (currentConfig == null)
            {

              AircraftConfiguration fromMasterConfig = profile.GetConfigByAirfileId(fileId);
              if (fromMasterConfig != null)
              {
                spLoadedFromMaster.Visibility = Visibility.Visible;
                rectLock.Visibility = Visibility.Visible;
                cbLoadedFromMaster.IsChecked = true;
                lbLoadedFromMaster.Content = fromMasterConfig.aircraftId;

                currentConfig = fromMasterConfig.CloneTo(currentAircraftTitle.title);
                currentConfig.loadFromMaster = true;
              }
              else
              {
                currentConfig = new AircraftConfiguration(currentAircraftTitle.title, fileId);
              }
              profile.configDb.acConfigs.Add(currentConfig);
            }

            if (fileId != null)
            {
              if (fileId.Length > 0)
              {
                // The stored air file ID is replaced when it is empty or differs, and
                // configChanged marks the profile for saving.
                if (currentConfig.airFileId == null || currentConfig.airFileId.Length == 0 || currentConfig.airFileId.Equals(fileId) == false)
                {
                  currentConfig.airFileId = fileId;
                  profile.configChanged = true;
                }
              }
            }

            // Processing is turned on only after the configuration is settled. Local variables,
            // joysticks and user scripts are then reset for the new aircraft.
            ProcessingActive = true;

            topLabel.Content = currentAircraftTitle.title;

            ClearLocalVariables();

            InitActiveJoysticks();

            InitUserScripts();

            // The reply carries the active flight plan path and is handled in the
            // FLIGHTPLAN_ACTIVE case of simconnect_OnRecvSystemState.
            Sim.RequestSystemState(DATA_REQUESTS.FLIGHTPLAN_ACTIVE, "FlightPlan");

            break;

          case DATA_REQUESTS.POSINIT_LOOP:
            currentAircraftData = (userDataStruct)((object[])data.dwData)[0];

            // PosInitCounter only numbers the startup log lines.
            PosInitCounter++;
            if (Definitions.TrackStartup)
            {
              profile.StartupLog("PL (" + PosInitCounter.ToString() + ") " + currentAircraftData.latitude.ToString() + " " + currentAircraftData.longitude.ToString() + " " + currentAircraftData.altitude.ToString() + " " + currentAircraftData.staticCG.ToString());
            }
            // The position counts as set once |lat| + |lon| exceeds 0.1 degree, which rules out the
            // 0/0 start value. Once set, polling stops.
            if (Math.Abs(currentAircraftData.latitude) + Math.Abs(currentAircraftData.longitude) > 0.1)
            {
              PositionInitialized = true;
              // Only the POSINIT_LOOP request is stopped. USER_DATA_LOOP uses the same definition
              // and keeps running every second.
              Sim.RequestDataOnSimObject(DATA_REQUESTS.POSINIT_LOOP, DEFINITIONS.USER_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.NEVER, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
            }
            break;
          case DATA_REQUESTS.USER_DATA_LOOP:
            // Refreshes currentAircraftData every second for as long as the connection lasts.
            currentAircraftData = (userDataStruct)((object[])data.dwData)[0];
            break;

          // The data in this reply is not read. The one-off request is a round trip that gives
          // FlightSave time to write the file, and each reply checks whether the file is there
          // yet.
          case DATA_REQUESTS.RELOAD_FLIGHTPLAN_LOOP:
            if (reloadPlan)
            {
              if (File.Exists(profile.tempFlightFile))
              {
                reloadPlan = false;
                // The extension comes from ActivateSim. Only the waypoints of the existing plan
                // are replaced, so when no plan is loaded the parsed file is discarded.
                if (profile.tempFlightFile.ToLower().EndsWith(".flt"))
                {
                  SavedSimText newPlan = new SavedSimText(profile.tempFlightFile);
                  if (currentPlan != null)
                  {
                    currentPlan.waypoints.Clear();
                    currentPlan.waypoints.AddRange(newPlan.waypoints);
                  }
                }
                else
                {
                  SavedSimXml newPlan = new SavedSimXml(profile.tempFlightFile);
                  if (currentPlan != null)
                  {
                    currentPlan.waypoints.Clear();
                    currentPlan.waypoints.AddRange(newPlan.waypoints);
                  }
                }
              }
              else
              {
                // The count starts at 0 in the event handler. It gives up on the tenth reply that
                // finds no file, when reloadCount reaches 10.
                reloadCount++;
                if (reloadCount < 10)
                {
                  Sim.RequestDataOnSimObject(DATA_REQUESTS.RELOAD_FLIGHTPLAN_LOOP, DEFINITIONS.USER_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
                }
                else
                {
                  reloadPlan = false;
                }
              }
            }
            break;

        }

      }
      catch (Exception ex)
      {
        profile.logIt("simconnect_OnRecvSimobjectData " + sdesc + " EXCEPTION!");
        profile.logIt(ex.GetType().ToString());
        profile.logIt(ex.Message);
        profile.logIt(ex.StackTrace);
      }
    }

    /// <summary>
    /// Uses 16383 as the clamp limit.
    /// </summary>
    private uint EncodeDouble(double val)
    {
      return EncodeDouble(val, 16383);
    }

    /// <summary>
    /// A limit of 0 turns off clamping. Values down to -0.5 round to nearest, with halves going to
    /// even (2.5 becomes 2). A lower value becomes uint.MaxValue + 1 plus the rounded value, its
    /// 32-bit pattern: -1 gives 4294967295, and 20000 clamps to 16383.
    /// </summary>
    private uint EncodeDouble(double val, int limit)
    {
      if (limit != 0)
      {
        if (val > limit) val = limit;
        if (val < -limit) val = -limit;
      }
      // -0.5 itself rounds to 0 under half-to-even rounding.
      if (val >= -0.5)
      {
        return Convert.ToUInt32(val);
      }

      // Convert.ToInt32 rounds half to even, and adding 2^32 as a long gives the unsigned pattern.
      // For example, -3.6 becomes -4 and then 4294967292. With a limit of 0, values below
      // int.MinValue or above uint.MaxValue throw OverflowException.
      return Convert.ToUInt32(uint.MaxValue + 1L + Convert.ToInt32(val));
    }

    /// <summary>
    /// Picks the simulator from the open reply and then starts the aircraft lookup chain. A name
    /// containing "lockheed" means Prepar3D, with the version taken from "v4", "v3" or "v2" in that
    /// order and V1 otherwise. Any other name is FSX_SE when the build major is above 61637, and
    /// FSX otherwise.
    /// </summary>
    private void simconnect_OnRecvOpen(SimConnect sender, SIMCONNECT_RECV_OPEN data)
    {

      if (data.szApplicationName.ToLower().Contains("lockheed"))
      {
        if (data.szApplicationName.ToLower().Contains("v4"))
        {
          ActivateSim(SIMULATOR.P3D_V4);
        }
        else if (data.szApplicationName.ToLower().Contains("v3"))
        {
          ActivateSim(SIMULATOR.P3D_V3);
        }
        else if (data.szApplicationName.ToLower().Contains("v2"))
        {
          ActivateSim(SIMULATOR.P3D_V2);
        }
        else
        {
          ActivateSim(SIMULATOR.P3D_V1);
        }
      }
      else if (data.dwApplicationBuildMajor > 61637)
      {
        ActivateSim(SIMULATOR.FSX_SE);
      }
      else
      {
        ActivateSim(SIMULATOR.FSX);
      }
      // The reply carries the air file path and goes to the SYSTEM_STATE case of
      // simconnect_OnRecvSystemState.
      Sim.RequestSystemState(DATA_REQUESTS.SYSTEM_STATE, "AircraftLoaded");
    }


    private void simconnect_OnRecvQuit(SimConnect sender, SIMCONNECT_RECV data)
    {
      // Sim is disposed and cleared before the disconnect handler runs. The window closes only in
      // auto-connect or auto-start mode.
      Sim.Dispose();
      Sim = null;
      // Because Sim is already null, the disconnect skips disposal, but it still stops the
      // handlers, clears the configuration and saves the profile.
      ButtonDisconnect_Click(null, null);
      if (profile.AutoConnect || profile.AutoStart)
      {
        Close();
      }
    }

    /// <summary>
    /// Sorts system-state replies by request ID: the air file path for SYSTEM_STATE, and the active
    /// flight plan path for FLIGHTPLAN_ACTIVE.
    /// </summary>
    private void simconnect_OnRecvSystemState(SimConnect sender, SIMCONNECT_RECV_SYSTEM_STATE recEvent)
    {
      switch ((DATA_REQUESTS)recEvent.dwRequestID)
      {
        case DATA_REQUESTS.SYSTEM_STATE:
          airFile = recEvent.szString;
          if (Definitions.TrackStartup)
          {
            profile.StartupLog("System State " + recEvent.szString);
          }
          // An empty string means no aircraft is loaded and clears SimSystemState. A null string
          // leaves the flag unchanged.
          if (airFile != null)
          {
            if (airFile.Length > 0)
            {
              SimSystemState = true;
              // ForceConnect requests aircraft data on every reply. Otherwise it is requested only
              // while no configuration exists and the simulation runs, so repeated replies do not
              // reload a resolved aircraft.
              if (profile.ForceConnect == true)
              {
                if (Definitions.TrackStartup)
                {
                  profile.StartupLog("SYSTEM_STATE forced call AC data");
                }
                Sim.RequestDataOnSimObject(DATA_REQUESTS.REQUEST_AC_DATA, DEFINITIONS.AC_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, 0);
              }
              else if (currentConfig == null && SimulationRunning)
              {
                if (Definitions.TrackStartup)
                {
                  profile.StartupLog("SYSTEM_STATE called AC data");
                }
                Sim.RequestDataOnSimObject(DATA_REQUESTS.REQUEST_AC_DATA, DEFINITIONS.AC_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, 0);
              }
            }
            else
            {
              SimSystemState = false;
            }
          }
          break;
        case DATA_REQUESTS.FLIGHTPLAN_ACTIVE:
          // A missing or empty path leaves the current plan as it was.
          if (File.Exists(recEvent.szString))
          {
            currentPlan = new FlightPlan(recEvent.szString);
          }
          break;
      }
    }
    #endregion

    #region Fields and types

    /// <summary>
    /// Each value is also a SimConnect client event ID, numbered by position, and both
    /// subscriptions and mappings use it. Adding new values at the end keeps the existing IDs
    /// unchanged.
    /// </summary>
    public enum EVENTS
    {
      PAUSE,
      CRASHED,
      SIMSTART,
      SIMSTOP,
      SIM,
      VIEW,
      FLIGHTLOAD,
      AIRCRAFTLOAD,
      FLIGHTPLANLOAD,
      MFD_ZOOM_IN,
      MFD_ZOOM_OUT,
      MFD_PAGE_UP,
      MFD_PAGE_DOWN,
      GPS_FLIGHTPLAN_BUTTON,
      DISPLAY_FLIGHTPLAN,
      SCREENSHOT,
      SLEW_TOGGLE
    }

    public enum NOTIFICATION_GROUPS
    {
      GPS_GROUP,
      EVENT_GROUP
    }

    /// <summary>
    /// IDs of the data definitions made in InitDataRequest. USER_DATA and AC_DATA pair with the
    /// structs below, and JSON_STRING with caJsonStruct.
    /// </summary>
    public enum DEFINITIONS
    {
      USER_DATA,
      AC_DATA,
      JSON_STRING
    }

    /// <summary>
    /// Request IDs echoed back in dwRequestID, which each receive handler switches on.
    /// </summary>
    public enum DATA_REQUESTS
    {
      NO_REQUEST,
      SYSTEM_STATE,
      REQUEST_AC_DATA,
      POSINIT_LOOP,
      USER_DATA_LOOP,
      FLIGHTPLAN_ACTIVE,
      RELOAD_FLIGHTPLAN_LOOP,
      GET_LVAR_DEFS,
      GET_EVENTS
    }

    public enum CLIENT_DATA_AREAS
    {
      JSON_LVAR_DEF_CLIENT_AREA
    }

    /// <summary>
    /// In this file the simulator only decides the temporary flight file extension in ActivateSim.
    /// </summary>
    public enum SIMULATOR
    {
      FSX,
      FSX_SE,
      P3D_V1,
      P3D_V2,
      P3D_V3,
      P3D_V4
    }

    /// <summary>
    /// One field per USER_DATA AddToDataDefinition call, in the same order: four FLOAT64 then two
    /// INT64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct userDataStruct
    {
      public double latitude;
      public double longitude;
      public double altitude;
      public double staticCG;
      /// <summary>
      /// Bool and knots values arrive as whole numbers because their definitions use INT64.
      /// simOnGround is 0 or 1.
      /// </summary>
      public long groundSpeed;
      public long simOnGround;
    }

    /// <summary>
    /// Layout for the AC_DATA definition. The title field is the key for stored configurations.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct acStruct
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string title;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string category;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct caJsonStruct
    {
      /// <summary>
      /// SizeConst must equal the size given to CreateClientData and AddToClientDataDefinition, or
      /// the marshaller would read a different length than the area holds.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = CLIENT_AREA_SIZE)]
      public byte[] json;
    }

    /// <summary>
    /// Used by the client data area, its definition, the struct and every buffer-clearing loop.
    /// </summary>
    public const int CLIENT_AREA_SIZE = 8192;
    /// <summary>
    /// WM_USER + 2. SimConnect posts this message to the window handle, and HandleSimConnectEvents
    /// reacts only to this value.
    /// </summary>
    private const int WM_USER_SIMCONNECT = 0x0402;

    public static MainWindow Instance;
    /// <summary>
    /// Shared by the whole program and emptied each time an aircraft's configuration is resolved.
    /// </summary>
    public static Dictionary<string, LVarValue> LocalVariables = new Dictionary<string, LVarValue>();
    /// <summary>
    /// True only between a resolved aircraft configuration, or the start of offline desktop gauges,
    /// and the next ClearConfig.
    /// </summary>
    public static bool ProcessingActive = false;

    public List<SaitekPanel> activeSaitekPanels = new List<SaitekPanel>();
    public List<TemplateDevice> activeJoysticks = new List<TemplateDevice>();
    public SimConnectWrapper Sim = null;
    public Definitions profile = Definitions.Instance;

    private IntPtr handle = IntPtr.Zero;
    /// <summary>
    /// Created once per window and kept, so reconnecting does not add the message hook a second
    /// time.
    /// </summary>
    private HwndSource handleSource;
    private PanelHandler panelHandler;
    private DesktopFIPHandler desktopFipHandler;
    private SIMULATOR activeSimulator;

    private bool simpaused = false;
    private bool SimulationRunning = false;
    private bool SimSystemState = false;
    private bool PositionInitialized = false;
    private int PosInitCounter = 0;
    private string airFile;
    private acStruct currentAircraftTitle;
    private userDataStruct currentAircraftData;
    private AircraftConfiguration currentConfig;

    private FlightPlan currentPlan;
    /// <summary>
    /// Set when a flight plan button is pressed and cleared once the saved file is read or ten
    /// checks have failed.
    /// </summary>
    private bool reloadPlan = false;
    private int reloadCount = 0;

    private LvarDefCommObj lVarDefComm = new LvarDefCommObj { lvars = new List<string>() };
    /// <summary>
    /// The one command buffer that both LVAR and event collection write into. Starting one
    /// collection overwrites the other's command.
    /// </summary>
    private caJsonStruct lvarDefJson = new caJsonStruct { json = new byte[CLIENT_AREA_SIZE] };
    /// <summary>
    /// Counts client data replies since the last reset. Its thresholds are read in
    /// Simconnect_OnRecvClientData.
    /// </summary>
    private int lvarDefCounter = 0;
    private TimedMessageBox lvarDefMsg;
    private EventObserver eventObserver;

    #endregion

    public MainWindow()
    {
      InitializeComponent();
      // The static Instance makes this window reachable from other classes without passing it
      // around.
      Instance = this;
    }

    /// <summary>
    /// PortMidi is initialised here and terminated in MainWindow_Closing. In auto-connect or
    /// auto-start mode the connection opens as soon as the window loads.
    /// </summary>
    private void MainWindow_Loaded(object sender, RoutedEventArgs e)
    {
      PortMidi.Initialize();
      tbRefreshRate.Text = profile.SimConnectRefreshRateHz.ToString();
      if (profile.AutoConnect || profile.AutoStart)
      {
        ButtonConnect_Click(null, null);
      }
    }

    private void MainWindow_Closing(object sender, CancelEventArgs e)
    {
      // Disconnecting first stops the handlers and saves the profile before MIDI shuts down.
      ButtonDisconnect_Click(null, null);
      PortMidi.Terminate();
    }

    #region Connection

    /// <summary>
    /// SimConnect signals waiting data by posting WM_USER_SIMCONNECT to this window. ReceiveMessage
    /// then runs the matching handlers on the UI thread, which is why they can update controls
    /// directly. Exceptions thrown from handlers during dispatch are logged here.
    /// </summary>
    private IntPtr HandleSimConnectEvents(IntPtr hWnd, int message, IntPtr wParam, IntPtr lParam, ref bool isHandled)
    {
      isHandled = false;
      try
      {
        if (message == WM_USER_SIMCONNECT && Sim != null)
        {
          Sim.Connect.ReceiveMessage();
          isHandled = true;
        }
      }
      catch (Exception ex)
      {
        profile.logIt("ReceiveMessage " + ex.Message);
      }
      return IntPtr.Zero;
    }

    private void ButtonConnect_Click(object sender, RoutedEventArgs e)
    {
      // Only one connection at a time; a second click does nothing.
      if (Sim != null) return;
      try
      {
        if (handleSource == null)
        {
          handle = new WindowInteropHelper(this).Handle;
          handleSource = HwndSource.FromHwnd(handle);
          handleSource.AddHook(new HwndSourceHook(HandleSimConnectEvents));
        }
        // The SimConnect constructor throws when no simulator accepts the connection. The catch
        // resets Sim, so a later click can try again.
        Sim = new SimConnectWrapper(new SimConnect("TormeLia", handle, WM_USER_SIMCONNECT, null, 0));
        PositionInitialized = false;
        PosInitCounter = 0;
        InitDataRequest();
        // Both requests poll every second with the same definition. POSINIT_LOOP stops itself once
        // a real position arrives, while USER_DATA_LOOP keeps running.
        Sim.RequestDataOnSimObject(DATA_REQUESTS.POSINIT_LOOP, DEFINITIONS.USER_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.SECOND, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
        Sim.RequestDataOnSimObject(DATA_REQUESTS.USER_DATA_LOOP, DEFINITIONS.USER_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.SECOND, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
        lbStatus.Content = "Connected";
      }
      catch (Exception ex)
      {
        Sim = null;
        lbStatus.Content = "Connection failed: " + ex.Message;
        return;
      }

      // Panels are scanned only after a successful connection.
      ScanSaitek();
      // PanelHandler leaves FIPs out, so it is started only when another panel was found.
      if (activeSaitekPanels.Any(p => !(p is FlightInformationPanel)))
      {
        panelHandler = PanelHandler.Instance;
        panelHandler.Show();
      }
    }

    /// <summary>
    /// One panel object per device found, each with the stored configuration for its device path
    /// (created and stored when new).
    /// </summary>
    private void ScanSaitek()
    {
      activeSaitekPanels.Clear();
      // All devices use vendor ID 0x06A3. Product 0x0D06 becomes a MultiPanel and product 0xA2AE
      // becomes a FlightInformationPanel.
      foreach (HidDevice device in HidDevices.Enumerate(0x06A3, 0x0D06))
      {
        activeSaitekPanels.Add(new MultiPanel(device));
      }
      foreach (HidDevice device in HidDevices.Enumerate(0x06A3, 0xA2AE))
      {
        activeSaitekPanels.Add(new FlightInformationPanel(device));
      }
      foreach (SaitekPanel panel in activeSaitekPanels)
      {
        // The device path is the configuration key, so the same panel in a different port gets a
        // new configuration.
        panel.myConfig = profile.GetSaitekConfiguration(panel.device.DevicePath);
        if (panel.myConfig == null)
        {
          panel.myConfig = new SaitekConfiguration();
          panel.myConfig.id = panel.device.DevicePath;
          profile.saitekConfigurations.Add(panel.myConfig);
        }
      }
    }

    /// <summary>
    /// Every step is null-checked, so this is also safe to call when nothing is connected, as from
    /// Closing or after a quit. The handlers get a true on their _stop queues before the wrapper is
    /// disposed, and the profile is saved each time.
    /// </summary>
    private void ButtonDisconnect_Click(object sender, RoutedEventArgs e)
    {
      if (panelHandler != null)
      {
        panelHandler._stop.Enqueue(true);
        panelHandler = null;
      }
      if (desktopFipHandler != null)
      {
        desktopFipHandler._stop.Enqueue(true);
        desktopFipHandler = null;
      }
      if (Sim != null)
      {
        Sim.Dispose();
        Sim = null;
      }
      ClearConfig();
      profile.Save();
      lbStatus.Content = "Disconnected";
    }

    private void simconnect_OnRecvException(SimConnect sender, SIMCONNECT_RECV_EXCEPTION data)
    {
      profile.logIt("Exception received: " + data.dwException.ToString() + " from send id " + data.dwSendID.ToString());
    }

    private void simconnect_OnRecvEvent(SimConnect sender, SIMCONNECT_RECV_EVENT recEvent)
    {
      switch ((EVENTS)recEvent.uEventID)
      {
        case EVENTS.PAUSE:
          // dwData is 1 while paused and 0 otherwise.
          simpaused = recEvent.dwData == 1;
          break;
        case EVENTS.SIM:
        case EVENTS.SIMSTART:
        case EVENTS.SIMSTOP:
          bool wasRunning = SimulationRunning;
          // SIMSTART, or SIM with data 1, means running. SIMSTOP, or SIM with data 0, means
          // stopped.
          SimulationRunning = (EVENTS)recEvent.uEventID == EVENTS.SIMSTART || ((EVENTS)recEvent.uEventID == EVENTS.SIM && recEvent.dwData == 1);
          // A start without a configuration asks for the air file again; its reply requests the
          // aircraft data.
          if (SimulationRunning && !wasRunning && currentConfig == null)
          {
            Sim.RequestSystemState(DATA_REQUESTS.SYSTEM_STATE, "AircraftLoaded");
          }
          break;
        case EVENTS.GPS_FLIGHTPLAN_BUTTON:
        case EVENTS.DISPLAY_FLIGHTPLAN:
          // The old file is removed first so the reload waits for the one saved now.
          File.Delete(profile.tempFlightFile);
          // The flight is saved to the temporary file whose extension ActivateSim set. The one-off
          // request below then starts the RELOAD_FLIGHTPLAN_LOOP checks for the file.
          Sim.FlightSave(profile.tempFlightFile, "", "", 0);
          reloadPlan = true;
          reloadCount = 0;
          Sim.RequestDataOnSimObject(DATA_REQUESTS.RELOAD_FLIGHTPLAN_LOOP, DEFINITIONS.USER_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
          break;
      }
    }

    private void simconnect_OnRecvEventFilename(SimConnect sender, SIMCONNECT_RECV_EVENT_FILENAME recEvent)
    {
      switch ((EVENTS)recEvent.uEventID)
      {
        case EVENTS.FLIGHTLOAD:
          // A flight file names no aircraft, so the air file is asked for; without a configuration
          // its reply asks for the aircraft again.
          ClearConfig();
          Sim.RequestSystemState(DATA_REQUESTS.SYSTEM_STATE, "AircraftLoaded");
          break;
        case EVENTS.AIRCRAFTLOAD:
          // This event names the air file directly, so aircraft data can be requested without a
          // system-state round trip.
          airFile = recEvent.szFileName;
          Sim.RequestDataOnSimObject(DATA_REQUESTS.REQUEST_AC_DATA, DEFINITIONS.AC_DATA, SimConnect.SIMCONNECT_OBJECT_ID_USER, SIMCONNECT_PERIOD.ONCE, SIMCONNECT_DATA_REQUEST_FLAG.DEFAULT);
          break;
        case EVENTS.FLIGHTPLANLOAD:
          // Same rule as FLIGHTPLAN_ACTIVE: a missing file keeps the previous plan.
          if (File.Exists(recEvent.szFileName))
          {
            currentPlan = new FlightPlan(recEvent.szFileName);
          }
          break;
      }
    }

    /// <summary>
    /// FSX saves flights as .flt text, Prepar3D as .fxml XML; the reload picks its parser by this
    /// extension.
    /// </summary>
    private void ActivateSim(SIMULATOR simulator)
    {
      activeSimulator = simulator;
      if (simulator == SIMULATOR.FSX || simulator == SIMULATOR.FSX_SE)
      {
        profile.tempFlightFile = Path.Combine(profile.configPath, "TempFlight.flt");
      }
      else
      {
        profile.tempFlightFile = Path.Combine(profile.configPath, "TempFlight.fxml");
      }
    }

    private void ClearConfig()
    {
      // Processing is switched off together with the configuration, so nothing runs against a null
      // configuration.
      ProcessingActive = false;
      currentConfig = null;
    }

    private void ClearLocalVariables()
    {
      LocalVariables.Clear();
    }

    private void InitUserScripts()
    {
      profile.LoadUserScripts();
    }

    private void InitActiveJoysticks()
    {
      // Attached game controllers are enumerated again. Each one is numbered by the list count
      // when it is created, giving 0, 1, 2 in enumeration order.
      activeJoysticks.Clear();
      DirectInput directInput = new DirectInput();
      foreach (DeviceInstance device in directInput.GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly))
      {
        TemplateDevice joystick = new TemplateDevice(activeJoysticks.Count, device.InstanceName, device.InstanceGuid);
        if (!activeJoysticks.Contains(joystick))
        {
          activeJoysticks.Add(joystick);
        }
      }
    }

    #endregion

    #region Buttons

    private void ButtonCollectLvars_Click(object sender, RoutedEventArgs e)
    {
      // Needs a connection. A new name list, a zero counter and a cleared buffer holding "GetVars"
      // restart the collection from scratch.
      if (Sim == null) return;
      lVarDefComm = new LvarDefCommObj { lvars = new List<string>() };
      lvarDefCounter = 0;
      Array.Clear(lvarDefJson.json, 0, CLIENT_AREA_SIZE);
      Encoding.ASCII.GetBytes("GetVars").CopyTo(lvarDefJson.json, 0);
      // The ON_SET subscription is made before the write, so no reply that follows the write is
      // missed.
      Sim.RequestClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DATA_REQUESTS.GET_LVAR_DEFS, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_PERIOD.ON_SET, SIMCONNECT_CLIENT_DATA_REQUEST_FLAG.DEFAULT);
      Sim.SetClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_SET_FLAG.DEFAULT, lvarDefJson);
      lvarDefMsg = new TimedMessageBox("Collecting LVARs...", 30);
      lvarDefMsg.Owner = this;
      lvarDefMsg.Show();
    }

    private void ButtonEventObserver_Click(object sender, RoutedEventArgs e)
    {
      // Only one observer at a time. The StartCollectEvents command keeps being written after each
      // parsed reply until the window closes.
      if (Sim == null || eventObserver != null) return;
      eventObserver = new EventObserver();
      eventObserver.Owner = this;
      eventObserver.Closed += EventObserver_Closed;
      eventObserver.Show();
      Array.Clear(lvarDefJson.json, 0, CLIENT_AREA_SIZE);
      Encoding.ASCII.GetBytes("StartCollectEvents").CopyTo(lvarDefJson.json, 0);
      Sim.RequestClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DATA_REQUESTS.GET_EVENTS, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_PERIOD.ON_SET, SIMCONNECT_CLIENT_DATA_REQUEST_FLAG.DEFAULT);
      Sim.SetClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_SET_FLAG.DEFAULT, lvarDefJson);
    }

    private void EventObserver_Closed(object sender, EventArgs e)
    {
      // Closing stops the event subscription. Sim may already be gone after a disconnect, so the
      // call is null-conditional.
      Sim?.RequestClientData(CLIENT_DATA_AREAS.JSON_LVAR_DEF_CLIENT_AREA, DATA_REQUESTS.GET_EVENTS, DEFINITIONS.JSON_STRING, SIMCONNECT_CLIENT_DATA_PERIOD.NEVER, SIMCONNECT_CLIENT_DATA_REQUEST_FLAG.DEFAULT);
      eventObserver = null;
    }

    private void ButtonDesktopGauges_Click(object sender, RoutedEventArgs e)
    {
      if (desktopFipHandler != null) return;
      // Offline there is no aircraft to wait for: the gauges follow ProcessingActive, so it is on.
      if (Sim == null) ProcessingActive = true;
      desktopFipHandler = new DesktopFIPHandler(offlineMode: Sim == null);
      // Clearing the reference on close lets the button open a new gauge window later.
      desktopFipHandler.Closed += (s, a) => desktopFipHandler = null;
      desktopFipHandler.Show();
    }

    private void ButtonToggleGauges_Click(object sender, RoutedEventArgs e)
    {
      desktopFipHandler?._windowStateRequest.Enqueue(WINDOW_STATE_ACTION.TOGGLE_FIPS);
    }

    private void ButtonApplyRefreshRate_Click(object sender, RoutedEventArgs e)
    {
      // Only whole numbers from 1 to 1000 are accepted: "30" is applied, while "0", "1001" or text
      // are ignored without a message. The value is stored in the profile and queued to whichever
      // handlers are running.
      if (int.TryParse(tbRefreshRate.Text, out int rate) && rate > 0 && rate <= 1000)
      {
        profile.SimConnectRefreshRateHz = rate;
        panelHandler?._refreshRateRequest.Enqueue(rate);
        desktopFipHandler?._refreshRateRequest.Enqueue(rate);
      }
    }

    #endregion

  }

}
