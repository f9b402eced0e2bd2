/*
 * Holds two doubles for the desktop FIP window position, left and top. They are read from and
 * written to the .NET per-user settings store through the single Default instance.
 */
using System.Configuration;

namespace TormeLia.Properties
{
  /// <summary>
  /// Per-user settings, saved by the .NET settings store.
  /// </summary>
  internal sealed class Settings : ApplicationSettingsBase
  {
    /// <summary>
    /// The Synchronized wrapper guards access to the one shared instance that Default returns.
    /// </summary>
    private static Settings defaultInstance = (Settings) ApplicationSettingsBase.Synchronized(new Settings());

    public static Settings Default
    {
      get
      {
        return Settings.defaultInstance;
      }
    }

    [UserScopedSetting]
    [DefaultSettingValue("100")]
    public double DesktopFipWindowLocationLeft
    {
      get
      {
        // The indexer key must equal the property name. When nothing has been saved, it yields
        // 100, parsed from the default value.
        return (double) this["DesktopFipWindowLocationLeft"];
      }
      set
      {
        this["DesktopFipWindowLocationLeft"] = value;
      }
    }

    [UserScopedSetting]
    [DefaultSettingValue("100")]
    public double DesktopFipWindowLocationTop
    {
      get
      {
        return (double) this["DesktopFipWindowLocationTop"];
      }
      set
      {
        this["DesktopFipWindowLocationTop"] = value;
      }
    }
  }
}
