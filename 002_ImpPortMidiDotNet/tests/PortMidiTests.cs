using System;
using System.Collections.Concurrent;
using System.Linq;
using Xunit;

namespace Imp.PortMidiDotNet.Tests
{
  // All tests share the one native loopback device, so they stay in this one class (one xunit
  // collection, run one after another).
  public class PortMidiTests : IDisposable
  {
    private readonly BlockingCollection<string> _received = new BlockingCollection<string>();

    private readonly MidiInput _input;

    private readonly MidiOutput _output;

    public PortMidiTests()
    {
      PortMidi.Initialize();
      _input = new MidiInput(PortMidi.DefaultInputDevice);
      _output = new MidiOutput(PortMidi.DefaultOutputDevice);
      _input.ChannelMessageReceived += (s, e) => _received.Add("channel " + e.Message);
      _input.SystemMessageReceived += (s, e) => _received.Add("system " + e.Message);
      _input.RealTimeMessageReceived += (s, e) => _received.Add("realtime " + e.Message);
      _input.SysExDataReceived += (s, e) => _received.Add("sysex " + e);
    }

    public void Dispose()
    {
      _input.Dispose();
      _output.Dispose();
      PortMidi.Terminate();
    }

    private void OpenBoth()
    {
      Assert.True(_input.Open());
      Assert.True(_output.Open());
    }

    private string Next()
    {
      return _received.TryTake(out var message, 2000) ? message : "nothing";
    }

    [Fact]
    public void ListsDevicesAndDefaults()
    {
      var devices = PortMidi.GetDevices().ToList();

      Assert.Equal(2, devices.Count);
      Assert.Contains(PortMidi.DefaultInputDevice, devices);
      Assert.Contains(PortMidi.DefaultOutputDevice, devices);
      Assert.EndsWith(" Input", PortMidi.DefaultInputDevice.ToString());
      Assert.EndsWith(" Output", PortMidi.DefaultOutputDevice.ToString());
    }

    [Fact]
    public void SendsEveryMessageKind()
    {
      OpenBoth();
      _output.SendNoteOn(1, 60, 100);
      _output.SendNoteOff(1, 60, 0);
      _output.SendPolyKeyPressure(1, 60, 5);
      _output.SendControllerChange(1, 7, 99);
      _output.SendProgramChange(1, 5);
      _output.SendChannelPressure(1, 10);
      _output.SendPitchBendChange(1, 8192);
      _output.SendSongPositionPointer(300);
      _output.SendSongSelect(4);
      _output.SendRealTimeClock();
      _output.SendRealTimeStart();
      _output.SendRealTimeContinue();
      _output.SendRealTimeStop();
      _output.SendRealTimeActiveSensing();
      _output.SendRealTimeReset();

      var types = Enumerable.Range(0, 15).Select(i => Next().Split(',')[0]);

      Assert.Equal(new[]
      {
        "channel NoteOn", "channel NoteOff", "channel PolyKeyPressure", "channel ControllerChange",
        "channel ProgramChange", "channel ChannelPressure", "channel PitchBendChange",
        "system SongPositionPointer", "system SongSelect", "realtime " + MidiMessageType.Clock,
        "realtime SysExRTStart", "realtime SysExRTContinue", "realtime SysExRTStop",
        "realtime SysExRTActivitySensing", "realtime SysExRTReset"
      }, types);
      Assert.False(_output.Close());
    }

    [Fact]
    public void DecodesAndPrintsA14BitValue()
    {
      var received = new BlockingCollection<MidiMessage>();
      _input.ChannelMessageReceived += (s, e) => received.Add(e.Message);
      OpenBoth();

      _output.SendMessage(MidiMessage.FromPitchBendChange(1, 300));

      Assert.True(received.TryTake(out var message, 2000));
      Assert.Equal("PitchBendChange, 1, 44, 2", message.ToString());
      Assert.Equal(300, message.DataAs14Bit);

      // A received message sent on again arrives unchanged, a channel message and a real-time one.
      _input.RealTimeMessageReceived += (s, e) => received.Add(e.Message);
      _output.SendMessage(message);
      Assert.True(received.TryTake(out var again, 2000));
      Assert.Equal("PitchBendChange, 1, 44, 2", again.ToString());
      _output.SendRealTimeClock();
      Assert.True(received.TryTake(out var clock, 2000));
      _output.SendMessage(clock);
      Assert.True(received.TryTake(out var clockAgain, 2000));
      Assert.Equal(MidiMessageType.Clock, clockAgain.MessageType);
    }

    [Fact]
    public void SysExArrivesWholeWhereverItsEndFalls()
    {
      OpenBoth();
      // Four, five and six bytes: the end byte in the first event, alone in the second, and
      // after data in the second.
      _output.SendSysEx(new byte[] { 0xF0, 0x7D, 0x01, 0xF7 });
      _output.SendSysEx(new byte[] { 0xF0, 0x43, 0x10, 0x4C, 0xF7 });
      _output.SendSysEx(new byte[] { 0xF0, 0x7E, 0x7F, 0x06, 0x01, 0xF7 });
      // Ends on another message: the poll thread still finishes a sys-ex after raising its event.
      _output.SendNoteOn(1, 60, 100);

      Assert.Equal("sysex SysExData:240 125 1 247", Next());
      Assert.Equal("sysex SysExData:240 67 16 76 247", Next());
      Assert.Equal("sysex SysExData:240 126 127 6 1 247", Next());
      Assert.Equal("channel NoteOn, 1, 60, 100", Next());
    }

    [Fact]
    public void RejectsMissingDeviceOrDirection()
    {
      Assert.Throws<ArgumentNullException>(() => new MidiInput(null));
      Assert.Throws<ArgumentNullException>(() => new MidiOutput(null));
      Assert.Throws<InvalidOperationException>(() => new MidiInput(PortMidi.DefaultOutputDevice));
      Assert.Throws<InvalidOperationException>(() => new MidiOutput(PortMidi.DefaultInputDevice));
    }

    [Fact]
    public void RejectsOpenTwice()
    {
      OpenBoth();

      Assert.Throws<InvalidOperationException>(() => _input.Open());
      Assert.Throws<InvalidOperationException>(() => _output.Open());
      // A second stream on a device already open fails in PortMidi, which Open reports as false.
      Assert.False(new MidiInput(PortMidi.DefaultInputDevice).Open());
      Assert.False(new MidiOutput(PortMidi.DefaultOutputDevice).Open());
    }

    [Fact]
    public void RejectsCloseAndSendWhenNotOpen()
    {
      Assert.Throws<InvalidOperationException>(() => _input.Close());
      Assert.Throws<InvalidOperationException>(() => _output.Close());
      Assert.Throws<InvalidOperationException>(() => _output.SendNoteOn(1, 60, 100));
      Assert.Throws<InvalidOperationException>(() => _output.SendSysEx(new byte[] { 0xF0, 0xF7 }));
    }
  }
}
