/*
 * Sends MIDI data to one PortMidi output device that reports output support. Open creates the
 * native stream, and every Send method throws until that succeeds. The typed helpers each build a
 * MidiMessage and go through SendMessage, which packs the message into a single int for PortMidi.
 * Sys-ex bytes take a separate path. Close aborts pending output before closing the stream.
 * Dispose, and the finalizer if Dispose was never called, close a stream that is still open.
 */
using System;

namespace Imp.PortMidiDotNet
{
  public class MidiOutput : IDisposable
  {
    /// <summary>
    /// Set once in the constructor. Its DeviceId picks which native device Open uses.
    /// </summary>
    private readonly MidiDeviceInfo _deviceInfo;

    private bool _disposed;

    /// <summary>
    /// Native stream handle. It is zero until Open succeeds and again after a successful Close.
    /// </summary>
    private IntPtr _stream = IntPtr.Zero;

    public MidiOutput(MidiDeviceInfo info)
    {
      if (info == null)
      {
        throw new ArgumentNullException(nameof(info));
      }

      _deviceInfo = info;

      if (!_deviceInfo.SupportsOutput)
      {
        throw new InvalidOperationException("MIDI device does not support output");
      }
    }

    public bool IsOpen { get; private set; }

    public void Dispose()
    {
      Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (_disposed)
      {
        return;
      }

      if (IsOpen)
      {
        // Close can throw only when the stream is not open, and IsOpen is checked first, so
        // disposing an unopened output is a no-op apart from setting the flag.
        Close();
      }

      _disposed = true;

      if (disposing)
      {
        GC.SuppressFinalize(this);
      }
    }

    ~MidiOutput()
    {
      Dispose(false);
    }

    public bool Open()
    {
      if (IsOpen)
      {
        throw new InvalidOperationException("Device is already open");
      }

      // Passes a buffer of 10 events, no time procedure and a latency of 0. PortMidi treats a
      // latency of 0 as "ignore timestamps", which is why every write below passes timestamp 0.
      var result = NativeMethods.Pm_OpenOutput(ref _stream,
        _deviceInfo.DeviceId,
        IntPtr.Zero,
        10,
        null,
        IntPtr.Zero,
        0);

      // A failed open returns false and does not throw. The stream stays unusable and IsOpen stays
      // false.
      IsOpen = result == NativeMethods.PmError.NoError;
      return IsOpen;
    }

    public bool Close()
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException("Device is not open");
      }

      // Stop all pending events
      var result = NativeMethods.Pm_Abort(_stream);

      // If the abort fails, the close is never attempted. The stream stays open and IsOpen remains
      // true.
      if (result != NativeMethods.PmError.NoError)
      {
        return false;
      }

      result = NativeMethods.Pm_Close(_stream);

      if (result == NativeMethods.PmError.NoError)
      {
        IsOpen = false;
        _stream = IntPtr.Zero;
      }

      // Returns IsOpen after the attempt: false after a successful close, true if Pm_Close failed.
      return IsOpen;
    }

    public void SendMessage(MidiMessage message)
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException("Port is not open");
      }

      // The message is packed into one int by ToInt32 and written immediately with timestamp 0.
      NativeMethods.Pm_WriteShort(_stream, 0, message.ToInt32());
    }

    public void SendNoteOn(int channel, int noteIndex, int velocity)
    {
      SendMessage(MidiMessage.FromNoteOn(channel, noteIndex, velocity));
    }

    public void SendNoteOff(int channel, int noteIndex, int velocity)
    {
      SendMessage(MidiMessage.FromNoteOff(channel, noteIndex, velocity));
    }

    public void SendPolyKeyPressure(int channel, int noteIndex, int value)
    {
      SendMessage(MidiMessage.FromPolyKeyPressure(channel, noteIndex, value));
    }

    public void SendControllerChange(int channel, int controllerIndex, int value)
    {
      SendMessage(MidiMessage.FromControllerChange(channel, controllerIndex, value));
    }

    public void SendProgramChange(int channel, int programIndex)
    {
      SendMessage(MidiMessage.FromProgramChange(channel, programIndex));
    }

    public void SendChannelPressure(int channel, int value)
    {
      SendMessage(MidiMessage.FromChannelPressure(channel, value));
    }

    public void SendPitchBendChange(int channel, int value)
    {
      SendMessage(MidiMessage.FromPitchBendChange(channel, value));
    }

    public void SendSysEx(byte[] data)
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException("Port is not open");
      }

      // The array goes to PortMidi unchanged. No start or end bytes are added here.
      NativeMethods.Pm_WriteSysEx(_stream, 0, data);
    }

    public void SendSongPositionPointer(int value)
    {
      SendMessage(MidiMessage.FromSongPositionPointer(value));
    }

    public void SendSongSelect(int value)
    {
      SendMessage(MidiMessage.FromSongSelect(value));
    }

    public void SendRealTimeClock()
    {
      // Real-time messages are built from the type alone, with no channel or data values.
      SendMessage(new MidiMessage(MidiMessageType.SysExRTMClock));
    }

    public void SendRealTimeStart()
    {
      SendMessage(new MidiMessage(MidiMessageType.SysExRTStart));
    }

    public void SendRealTimeContinue()
    {
      SendMessage(new MidiMessage(MidiMessageType.SysExRTContinue));
    }

    public void SendRealTimeStop()
    {
      SendMessage(new MidiMessage(MidiMessageType.SysExRTStop));
    }

    public void SendRealTimeActiveSensing()
    {
      SendMessage(new MidiMessage(MidiMessageType.SysExRTActivitySensing));
    }

    public void SendRealTimeReset()
    {
      SendMessage(new MidiMessage(MidiMessageType.SysExRTReset));
    }
  }
}
