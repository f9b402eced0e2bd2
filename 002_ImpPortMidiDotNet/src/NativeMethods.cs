using System;
using System.Runtime.InteropServices;

namespace Imp.PortMidiDotNet
{
  /// <summary>
  /// The calls into the native PortMidi library. Streams are PortMidiStream pointers, messages and
  /// timestamps are 32-bit ints.
  /// </summary>
  internal static class NativeMethods
  {
    private const string PortMidiLibrary = "portmidi";

    internal enum PmError
    {
      NoError = 0,
      GotData = 1
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct PmDeviceInfo
    {
      public int structVersion;
      public IntPtr Interface;
      public IntPtr Name;
      public int Input;
      public int Output;
      public int opened;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct PmEvent
    {
      public int Message;
      public int Timestamp;
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int PmTimeProc(IntPtr timeInfo);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_Initialize();

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_Terminate();

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int Pm_CountDevices();

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern IntPtr Pm_GetDeviceInfo(int deviceId);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int Pm_GetDefaultInputDeviceID();

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int Pm_GetDefaultOutputDeviceID();

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_OpenInput(ref IntPtr stream, int inputDevice, IntPtr inputDriverInfo,
      int bufferSize, PmTimeProc timeProc, IntPtr timeInfo);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_OpenOutput(ref IntPtr stream, int outputDevice, IntPtr outputDriverInfo,
      int bufferSize, PmTimeProc timeProc, IntPtr timeInfo, int latency);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_Close(IntPtr stream);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_Abort(IntPtr stream);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_Poll(IntPtr stream);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern int Pm_Read(IntPtr stream, IntPtr buffer, int length);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_WriteShort(IntPtr stream, int when, int message);

    [DllImport(PortMidiLibrary, CallingConvention = CallingConvention.Cdecl)]
    internal static extern PmError Pm_WriteSysEx(IntPtr stream, int when, byte[] message);
  }
}
