using System;
using System.Threading;
using Imp.PortMidiDotNet;

PortMidi.Initialize();

foreach (var device in PortMidi.GetDevices())
{
  Console.WriteLine(device);
}

Console.WriteLine("Default input: " + PortMidi.DefaultInputDevice);
Console.WriteLine("Default output: " + PortMidi.DefaultOutputDevice);

using (var input = new MidiInput(PortMidi.DefaultInputDevice))
using (var output = new MidiOutput(PortMidi.DefaultOutputDevice))
{
  input.ChannelMessageReceived += (sender, e) => Console.WriteLine("Channel message: " + e.Message);
  input.SystemMessageReceived += (sender, e) => Console.WriteLine("System message: " + e.Message);
  input.RealTimeMessageReceived += (sender, e) => Console.WriteLine("Real-time message: " + e.Message);
  input.SysExDataReceived += (sender, e) => Console.WriteLine("Sys-ex: " + e);
  input.Open();
  output.Open();

  output.SendNoteOn(1, 60, 100);
  output.SendNoteOff(1, 60, 0);
  output.SendControllerChange(1, 7, 99);
  output.SendPitchBendChange(1, 8192);
  output.SendSongPositionPointer(300);
  output.SendRealTimeStart();
  output.SendSysEx(new byte[] { 0xF0, 0x7E, 0x7F, 0x06, 0x01, 0xF7 });

  // The input is polled on a timer thread; give it time to deliver.
  Thread.Sleep(200);
}

PortMidi.Terminate();
