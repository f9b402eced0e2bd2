using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Imp.PortMidiDotNet {
  /// <summary>
  /// A .Net wrapper for PortMidi, http://portmedia.sourceforge.net/portmidi/doxygen/index.html
  /// </summary>
  public static class PortMidi {

    #region Properties
    /// <summary>
    /// Gets the default MIDI input device.
    /// </summary>
    public static MidiDeviceInfo DefaultInputDevice {
      // The native device list is only valid between Initialize and Terminate.
      get {
        var index = NativeMethods.Pm_GetDefaultInputDeviceID();
        // A negative ID means no default input device exists, so null is returned rather than
        // querying the device info.
        if (index < 0) return null;

        var pntr = NativeMethods.Pm_GetDeviceInfo(index);
        // This copies the native struct into a managed value, so the result does not track later
        // native changes.
        var info = Marshal.PtrToStructure<NativeMethods.PmDeviceInfo>(pntr);

        return new MidiDeviceInfo(index, info);
      }
    }

    /// <summary>
    /// Gets the default MIDI output device.
    /// </summary>
    public static MidiDeviceInfo DefaultOutputDevice {
      get {
        var index = NativeMethods.Pm_GetDefaultOutputDeviceID();
        // A negative ID means no default output device exists.
        if (index < 0) return null;

        var pntr = NativeMethods.Pm_GetDeviceInfo(index);
        var info = Marshal.PtrToStructure<NativeMethods.PmDeviceInfo>(pntr);

        return new MidiDeviceInfo(index, info);
      }
    }
    #endregion

    #region Methodes

    /// <summary>
    /// Initializes MIDI streaming.
    /// </summary>
    public static void Initialize() {
      NativeMethods.Pm_Initialize();
    }

    /// <summary>
    /// Terminates MIDI streaming.
    /// </summary>
    public static void Terminate() {
      NativeMethods.Pm_Terminate();
    }

    /// <summary>
    /// Gets a list of the availale MIDI devices.
    /// </summary>
    /// <returns>A list of the available MIDI devices, in the form of <see cref="MidiDeviceInfo"/>.</returns>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Returns a snapshot.")]
    public static IEnumerable<MidiDeviceInfo> GetDevices() {
      // The result is a snapshot list. Devices plugged in later show up only after PortMidi is
      // terminated and initialized again.
      var devices = new List<MidiDeviceInfo>();

      var deviceCount = NativeMethods.Pm_CountDevices();
      for (var i = 0; i < deviceCount; i++) {
        var info = Marshal.PtrToStructure<NativeMethods.PmDeviceInfo>(NativeMethods.Pm_GetDeviceInfo(i));
        // The loop index is the PortMidi device ID, which is what opening a stream expects.
        devices.Add(new MidiDeviceInfo(i, info));
      }

      return devices;
    }
    #endregion
  }
}
