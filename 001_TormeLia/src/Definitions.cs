/*
 * Keeps one profile for the whole run. The Instance getter builds it on first use from
 * TormeLia.xml through XmlSerializer, then attaches the two gauge sets and the user scripts, which
 * are never stored. Save writes the public fields not marked XmlIgnore back to the same file.
 * logIt and StartupLog append lines to log files beside it. The lookups search their lists in
 * order and return the first match, or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TormeLia.SaitekPanels;
using TormeLia.SaitekPanels.XmlConfiguration;
using TormeLia.VirtualGauges;

namespace TormeLia
{
  /// <summary>
  /// The user's profile: settings, aircraft and panel configurations and the desktop gauge
  /// layout, loaded from and saved to TormeLia.xml in configPath.
  /// </summary>
  public class Definitions
  {
    private static Definitions instance;

    /// <summary>
    /// XmlSerializer skips static fields, so these flags and headers last only for the run and are
    /// never written to TormeLia.xml.
    /// </summary>
    public static bool TrackStartup = false;
    public static bool TrackControls = false;
    public static string[] varGetHeaders = { "(A:", "(P:", "(E:", "(L:" };

    /// <summary>
    /// XmlSerializer builds the object through the parameterless constructor, so after loading,
    /// configPath still holds the ApplicationData default and not anything from the file.
    /// </summary>
    [XmlIgnore]
    public string configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TormeLia");
    [XmlIgnore]
    public string tempFlightFile;
    [XmlIgnore]
    public bool configChanged = false;

    public bool AutoConnect = false;
    public bool AutoStart = false;
    public bool AutoMinimize = false;
    public bool ForceConnect = false;
    public int SimConnectRefreshRateHz = 20;

    public AircraftConfigurationDb configDb = new AircraftConfigurationDb();
    public List<SaitekConfiguration> saitekConfigurations = new List<SaitekConfiguration>();
    public DesktopFipTemplate DesktopFips = new DesktopFipTemplate();
    public List<DesktopFipTemplate> DesktopFipTemplates = new List<DesktopFipTemplate>();

    [XmlIgnore]
    public GaugeSet melbetraGauges, userGauges;
    [XmlIgnore]
    public Dictionary<string, string> userScripts = new Dictionary<string, string>();

    /// <summary>
    /// Loaded on first use, with the gauge sets and user scripts; a missing file gives the
    /// defaults.
    /// </summary>
    public static Definitions Instance
    {
      get
      {
        if (instance == null)
        {
          Definitions profile = new Definitions();
          // The folder is created before reading because Save and the log methods write into it
          // without creating it.
          Directory.CreateDirectory(profile.configPath);
          string file = Path.Combine(profile.configPath, "TormeLia.xml");
          if (File.Exists(file))
          {
            using (StreamReader reader = new StreamReader(file))
            {
              // The loaded object replaces the default one. Fields missing from the file keep
              // their initializer values.
              profile = (Definitions)new XmlSerializer(typeof(Definitions)).Deserialize(reader);
            }
          }
          profile.melbetraGauges = GaugeSet.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gauges"));
          profile.userGauges = GaugeSet.Load(Path.Combine(profile.configPath, "Gauges"));
          profile.LoadUserScripts();
          instance = profile;
        }
        return instance;
      }
    }

    public void Save()
    {
      using (StreamWriter writer = new StreamWriter(Path.Combine(configPath, "TormeLia.xml")))
      {
        new XmlSerializer(typeof(Definitions)).Serialize(writer, this);
      }
      // The flag is cleared only after the write returns, so an exception while writing leaves it
      // set.
      configChanged = false;
    }

    public void logIt(string text)
    {
      File.AppendAllText(Path.Combine(configPath, "TormeLia.log"), text + Environment.NewLine);
    }

    public void StartupLog(string text)
    {
      File.AppendAllText(Path.Combine(configPath, "Startup.log"), text + Environment.NewLine);
    }

    public AircraftConfiguration GetConfig(string title)
    {
      // With duplicate titles only the first entry in the list is ever returned.
      return configDb.acConfigs.Find(c => c.aircraftId == title);
    }

    /// <summary>
    /// The master for an air file: a configuration for it that is not itself loaded from a master.
    /// </summary>
    public AircraftConfiguration GetConfigByAirfileId(string id)
    {
      // Returns null when every configuration for that air file loads from a master.
      return configDb.acConfigs.Find(c => c.airFileId == id && !c.loadFromMaster);
    }

    public SaitekConfiguration GetSaitekConfiguration(string id)
    {
      return saitekConfigurations.Find(c => c.id == id);
    }

    /// <summary>
    /// Reads every configPath/Scripts/*.txt file as a script named by its file name.
    /// </summary>
    public void LoadUserScripts()
    {
      // Clearing first means a script whose file was removed drops out on reload. A missing folder
      // leaves the set empty.
      userScripts.Clear();
      string folder = Path.Combine(configPath, "Scripts");
      if (!Directory.Exists(folder)) return;
      foreach (string file in Directory.GetFiles(folder, "*.txt"))
      {
        // Scripts are keyed by bare file name, so Scripts/Gear.txt becomes "Gear". The indexer
        // overwrites an existing key instead of throwing.
        userScripts[Path.GetFileNameWithoutExtension(file)] = File.ReadAllText(file);
      }
    }

    public bool IsScript(string name)
    {
      // The null check is needed because Dictionary.ContainsKey throws on a null key.
      return name != null && userScripts.ContainsKey(name);
    }
  }

  public class AircraftConfigurationDb
  {
    public List<AircraftConfiguration> acConfigs = new List<AircraftConfiguration>();
  }
}
