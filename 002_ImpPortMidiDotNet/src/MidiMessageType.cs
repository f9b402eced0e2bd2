namespace Imp.PortMidiDotNet
{
  /// <summary>
  /// The MIDI message types, each valued as its status byte. Channel messages carry the channel in
  /// the low nibble, which is left out here.
  /// </summary>
  public enum MidiMessageType
  {
    NoteOff = 0x80,
    NoteOn = 0x90,
    PolyKeyPressure = 0xA0,
    ControllerChange = 0xB0,
    ProgramChange = 0xC0,
    ChannelPressure = 0xD0,
    PitchBendChange = 0xE0,
    SysEx = 0xF0,
    SysExBegin = 0xF0,
    SongPositionPointer = 0xF2,
    SongSelect = 0xF3,
    Clock = 0xF8,
    SysExRTMClock = 0xF8,
    SysExRTStart = 0xFA,
    SysExRTContinue = 0xFB,
    SysExRTStop = 0xFC,
    SysExRTActivitySensing = 0xFE,
    SysExRTReset = 0xFF
  }
}
