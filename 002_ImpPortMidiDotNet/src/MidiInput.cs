using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Imp.PortMidiDotNet
{
  /// <summary>
  /// Opens one input device and polls it on a timer thread. Every event below is raised on that
  /// thread, not on the caller's.
  /// </summary>
  public class MidiInput : IDisposable
  {
    public class MidiMessageEventArgs : EventArgs
    {
      internal MidiMessageEventArgs(int message)
      {
        // The packed PortMidi message is decoded here, once per event.
        Message = MidiMessage.FromInt32(message);
      }

      public MidiMessage Message { get; private set; }
    }

    public class SysExEventArgs : EventArgs
    {
      internal SysExEventArgs(byte[] data)
      {
        Data = data;
      }

      public byte[] Data { get; private set; }

      public override string ToString()
      {
        return "SysExData:" + string.Join(" ", Data);
      }
    }

    private const int ReadBufferLength = 64;

    private const int SysExBufferLength = 64;

    private static readonly int PmEventSize = Marshal.SizeOf<NativeMethods.PmEvent>();

    private readonly MidiDeviceInfo _deviceInfo;

    private bool _disposed;

    /// <summary>
    /// True from a 0xF0 status until the 0xF7 that ends it, or until another status byte cuts it
    /// off. _sysExStream is non-null exactly while this is true.
    /// </summary>
    private bool _isSysExInProgress;

    private IntPtr _stream = IntPtr.Zero;

    private MemoryStream _sysExStream;

    private Timer _timer;

    /// <summary>
    /// Held by each poll and by Close, so a poll never overlaps another or a closing stream.
    /// </summary>
    private readonly object _pollLock = new object();

    public MidiInput(MidiDeviceInfo info)
    {
      if (info == null)
      {
        throw new ArgumentNullException(nameof(info));
      }

      _deviceInfo = info;

      if (!_deviceInfo.SupportsInput)
      {
        throw new InvalidOperationException("MIDI device does not support input");
      }
    }

    public bool IsOpen { get; private set; }

    public void Dispose()
    {
      Dispose(true);
    }

    ~MidiInput()
    {
      Dispose(false);
    }

    public event EventHandler<MidiMessageEventArgs> ChannelMessageReceived;

    public event EventHandler<MidiMessageEventArgs> SystemMessageReceived;

    public event EventHandler<MidiMessageEventArgs> RealTimeMessageReceived;

    public event EventHandler<SysExEventArgs> SysExDataReceived;

    protected virtual void Dispose(bool disposing)
    {
      if (_disposed)
      {
        return;
      }

      if (IsOpen)
      {
        Close();
      }

      if (_isSysExInProgress)
      {
        disposeSysExStream();
      }
      
      _disposed = true;

      if (disposing)
      {
        GC.SuppressFinalize(this);
      }
    }

    public bool Open()
    {
      if (IsOpen)
      {
        throw new InvalidOperationException("Device is already open");
      }

      // Opens with a 10-event native buffer and no time procedure. A native failure returns false
      // rather than throwing, and no timer is started.
      var result = NativeMethods.Pm_OpenInput(ref _stream,
        _deviceInfo.DeviceId,
        IntPtr.Zero,
        10,
        null,
        IntPtr.Zero);

      if (result != NativeMethods.PmError.NoError)
      {
        return false;
      }

      // Create a timer to poll the MIDI device for events in a background thread.
      _timer = new Timer(pollThread);

      // Start it immediately, and repeat every 4 milliseconds
      _timer.Change(0, 4);
      
      IsOpen = true;
      return true;
    }

    public bool Close()
    {
      if (!IsOpen)
      {
        throw new InvalidOperationException("Device is not open");
      }

      lock (_pollLock)
      {
        // Dispose of the timer
        _timer?.Dispose();
        _timer = null;

        // The timer is disposed first so no new poll is queued against a stream that is being
        // closed, and the lock waits for a poll that is running.
        var result = NativeMethods.Pm_Close(_stream);

        if (result == NativeMethods.PmError.NoError)
        {
          IsOpen = false;
          _stream = IntPtr.Zero;
        }

        if (_sysExStream != null)
        {
          _sysExStream.Dispose();
          _sysExStream = null;
          _isSysExInProgress = false;
        }

        // Returns false once closed. True means the native close failed and the device is still
        // open.
        return IsOpen;
      }
    }

    private void pollThread(object state)
    {
      lock (_pollLock)
      {
        if (_timer != null && NativeMethods.Pm_Poll(_stream) == NativeMethods.PmError.GotData)
        {
          // Holds up to ReadBufferLength events per tick. The block is freed on every path out.
          var events = Marshal.AllocHGlobal(PmEventSize * ReadBufferLength);

          var numEvents = NativeMethods.Pm_Read(_stream, events, ReadBufferLength);

          // A negative count is a PortMidi error code, not an event count.
          if (numEvents < 0)
          {
            // Some sort of error
            Marshal.FreeHGlobal(events);
            return;
          }

          var message = events;

          try
          {
            for (var i = 0; i < numEvents; ++i)
            {
              var eventData = Marshal.PtrToStructure<NativeMethods.PmEvent>(message);
              processMidiEvent(eventData);
              message += PmEventSize;
            }
          }
          finally
          {
            Marshal.FreeHGlobal(events);
          }
        }
      }
    }

    private void processMidiEvent(NativeMethods.PmEvent eventData)
    {
      // 1. If the prefix is 0xF8 or higher, it is a real-time message, so send it directly and do not
      //      change the running status. Real time messages can occur anywhere.
      // 2. If the prefix is not any special byte, then it is a data byte, while we are receiving a
      //      sys-ex message. Convert to four bytes and push it to the stream.
      // 3. Otherwise, stop any sys-ex message.

      var msgType = eventData.Message.ToMidiMessageType();

      if (msgType.IsRealTimeMessage())
      {
        RealTimeMessageReceived?.Invoke(this, new MidiMessageEventArgs(eventData.Message));
        return;
      }

      // The incoming event's low byte might not be a status byte. If it is a data byte, or the 0xF7 that ends a
      // sys-ex alone in its last event, then we're still receiving a sys-ex message.
      var isSysExData = _isSysExInProgress && ((eventData.Message & 0xFF) < 0x80 || (eventData.Message & 0xFF) == 0xF7);
      if (isSysExData)
      {
        processSysExMessage(eventData.Message);
        return;
      }

      // Any other status byte ends an unfinished sys-ex. Its partial bytes are dropped and no
      // event is raised.
      if (_isSysExInProgress)
      {
        disposeSysExStream();
      }

      // Check for system common messages
      if (msgType.IsSystemMessage())
      {
        if (msgType == MidiMessageType.SysEx)
        {
          _sysExStream = new MemoryStream(SysExBufferLength);
          processSysExMessage(eventData.Message);
          return;
        }

        SystemMessageReceived?.Invoke(this, new MidiMessageEventArgs(eventData.Message));
        return;
      }

      // At this point, we know it's a channel message.
      ChannelMessageReceived?.Invoke(this, new MidiMessageEventArgs(eventData.Message));
    }

    private void processSysExMessage(int message)
    {
      _isSysExInProgress = true;

      // Bytes are taken least significant first, four per event. For 0x00F74301 this writes 01 43
      // F7, raises the event and never writes the last byte.
      for (var i = 0; i < 4; ++i)
      {
        var value = (byte)((message >> (i * 8)) & 0xFF);
        _sysExStream.WriteByte(value);
        if (value == 0xF7)
        {
          SysExDataReceived?.Invoke(this, new SysExEventArgs(_sysExStream.ToArray()));
          disposeSysExStream();
          break;
        }
      }
    }

    private void disposeSysExStream()
    {
      _sysExStream.Dispose();
      _sysExStream = null;
      _isSysExInProgress = false;
    }
  }
}
