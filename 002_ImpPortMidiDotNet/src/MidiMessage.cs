using System;
using System.Diagnostics.CodeAnalysis;

namespace Imp.PortMidiDotNet {
  /// <summary>
  /// A MIDI message as defined on http://www.midi.org/techspecs/midimessages.php
  /// </summary>
  public class MidiMessage {

    /// <summary>
    /// Creates a new instance of MidiMessage class
    /// </summary>
    /// <param name="messageType">The message type.</param>
    /// <param name="channel">The channel, if it is a channel message; otherwise <c>null</c>.</param>
    /// <param name="data1">The first data byte, if required; otherwise <c>null</c>.</param>
    /// <param name="data2">The second data byte, if required; otherwise <c>null</c>.</param>
    public MidiMessage(MidiMessageType messageType, int? channel = null, int? data1 = null, int? data2 = null) {
      MessageType = messageType;
      Channel  = channel;
      Data1 = data1;
      Data2 = data2;
    }

    /// <summary>
    /// Gets the <see cref="MidiMessageType">MIDI message type.</see>
    /// </summary>
    public MidiMessageType MessageType { get; private set; }

    /// <summary>
    /// Gets the channel, in case of a channel messages.
    /// </summary>
    public int? Channel { get; private set; }

    /// <summary>
    /// Gets the first data byte, in case of a channel messages.
    /// </summary>
    public int? Data1 { get; private set; }

    /// <summary>
    /// Gets the second data byte, in case of a channel messages.
    /// </summary>
    public int? Data2 { get; private set; }

    /// <summary>
    /// Gets or sets the data as 14-bit value.
    /// </summary>
    public int? DataAs14Bit {
      // The low 7 bits come from Data1 and the high 7 bits from Data2, so Data1 = 0 and Data2 = 64
      // give 8192. The result is null unless both bytes are set.
      get { return Data1 != null && Data2 != null ? Data1 + (Data2 << 7) : null; }
      // Assigning null leaves Data1 and Data2 as they were. The value is not range-checked, so
      // anything above 16383 leaves Data2 above 127.
      private set {
        // For pitch bend change and song position pointer the 14-bit value
        // is split into two 7-bit bytes. Bits 0 to 6 are in the
        // Data1, and bits 7 to 13 in Data2
        if (value != null) {
          // For example, 8192 splits into Data1 = 0 and Data2 = 64, and 300 splits into Data1 = 44
          // and Data2 = 2.
          Data1 = value & 127;
          Data2 = value >> 7;
        }
      }
    }

    /// <summary>
    /// Gets a value indicating wether <see cref="MessageType"/> identifies a real time message.
    /// </summary>
    public bool IsRealTimeMessage { get { return MessageType >= MidiMessageType.Clock; } }

    #region factory methods

    /// <summary>
    /// The packed word holds the status byte in bits 0-7, data1 in bits 8-15 and data2 in bits
    /// 16-23. The channel is the status low nibble plus one, 1-based as <see cref="ToInt32"/> takes
    /// it, and is null for system messages.
    /// </summary>
    internal static MidiMessage FromInt32(int message) {
      return new MidiMessage(message.ToMidiMessageType(),
                             message.ToMidiMessageType().IsChannelMessage() ? (message & 0xF) + 1 : (int?)null,
                             (message >> 8) & 0xFF,
                             (message >> 16) & 0xFF);
    }

    /// <summary>
    /// Create a note-on message.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="noteIndex">Index of the note.</param>
    /// <param name="velocity">The velocity.</param>
    /// <returns>A note-on message.</returns>
    public static MidiMessage FromNoteOn(int channel, int noteIndex, int velocity) {
      return new MidiMessage(MidiMessageType.NoteOn, channel, noteIndex, velocity);
    }

    /// <summary>
    /// Create a note-off message.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="noteIndex">Index of the note.</param>
    /// <param name="velocity">The velocity.</param>
    /// <returns>A note-off message.</returns>
    public static MidiMessage FromNoteOff(int channel, int noteIndex, int velocity) {
      return new MidiMessage(MidiMessageType.NoteOff, channel, noteIndex, velocity);
    }

    /// <summary>
    /// Create a poly key-pressure message.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="noteIndex">Index of the note.</param>
    /// <param name="value">The pressure.</param>
    /// <returns>A poly key-pressure message.</returns>
    public static MidiMessage FromPolyKeyPressure(int channel, int noteIndex, int value) {
      return new MidiMessage(MidiMessageType.PolyKeyPressure, channel, noteIndex, value);
    }

    /// <summary>
    /// Create a controller-change message.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="controllerIndex">Index of the controller.</param>
    /// <param name="value">The value.</param>
    /// <returns>A controller-change message.</returns>
    public static MidiMessage FromControllerChange(int channel, int controllerIndex, int value) {
      return new MidiMessage(MidiMessageType.ControllerChange, channel, controllerIndex, value);
    }

    /// <summary>
    /// Create a program-change message.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="programIndex">Index of the program.</param>
    /// <returns>A program-change message.</returns>
    public static MidiMessage FromProgramChange(int channel, int programIndex) {
      return new MidiMessage(MidiMessageType.ProgramChange, channel, programIndex);
    }

    /// <summary>
    /// Create a channel-pressure message.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="value">The pressure.</param>
    /// <returns>A channel-pressure message.</returns>
    public static MidiMessage FromChannelPressure(int channel, int value) {
      return new MidiMessage(MidiMessageType.ChannelPressure, channel, value);
    }

    /// <summary>
    /// Create a pitch-bend-change message.
    /// </summary>
    /// <param name="channel">The channel.</param>
    /// <param name="value">The 14-bit pitch bend value.</param>
    /// <returns>A pitch-bend-change message.</returns>
    public static MidiMessage FromPitchBendChange(int channel, int value) {
      // The value is split by the DataAs14Bit setter rather than passed as two data bytes.
      return new MidiMessage(MidiMessageType.PitchBendChange, channel) { DataAs14Bit = value };
    }

    /// <summary>
    /// Create a song position pointer message.
    /// </summary>
    /// <param name="value">The 14-bit song position pointer value.</param>
    /// <returns>A song position pointer message.</returns>
    public static MidiMessage FromSongPositionPointer(int value) {
      return new MidiMessage(MidiMessageType.SongPositionPointer) { DataAs14Bit = value };
    }

    /// <summary>
    /// Create a song select message.
    /// </summary>
    /// <param name="value">The value of the song select message.</param>
    /// <returns>A song select message.</returns>
    public static MidiMessage FromSongSelect(int value) {
      // Song select has no channel, so the value goes into Data1 and Data2 stays null.
      return new MidiMessage(MidiMessageType.SongSelect, null, value);
    }

    #endregion

    #region overrides

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
    public override string ToString() {
      // Null channel or data values format as empty fields.
      return string.Format("{0}, {1}, {2}, {3}", MessageType, Channel, Data1, Data2);
    }
    #endregion

    /// <summary>
    /// Because + binds tighter than &amp;, the type and the channel offset are added before masking
    /// to one byte. The channel is taken as 1-based here, so channel 1 adds 0 to the status byte
    /// and channel 16 adds 15. A null channel adds nothing, as system messages need.
    /// </summary>
    internal int ToInt32() {
      // Get the first byte of the message
      int message = (int)MessageType + (Channel == null ? 0 : (int)Channel - 1) & 0xFF;
      // Append the second byte of the message
      message |= Data1 == null ? 0 : (int)Data1 << 8 & 0xFF00;
      // Append the third byte of the message
      message |= Data2 == null ? 0 : (int)Data2 << 16 & 0xFF0000;
      return message;
    }
  }

  static class MidiMessageTypeExtensions {
    internal static MidiMessageType ToMidiMessageType(this int value) {
      // Status bytes up to 0xEF are channel messages whose low nibble is the channel, so only the
      // high nibble names the type. Above 0xEF the whole byte is the type, for example 0xF8 stays
      // 0xF8.
      return (value & 0xFF) <= 0xEF ? (MidiMessageType)(value & 0xF0) : (MidiMessageType)(value & 0xFF);
    }

    internal static bool IsChannelMessage(this MidiMessageType messageType) {
      // This depends on the enum values being ordered like the status bytes they stand for.
      return messageType >= MidiMessageType.NoteOff && (byte)messageType <= 0xEF;
    }

    internal static bool IsSystemMessage(this MidiMessageType messageType) {
      // The 0xF0-0xF7 range covers the system common messages.
      return messageType >= MidiMessageType.SysExBegin && (byte)messageType <= 0xF7;
    }

    internal static bool IsRealTimeMessage(this MidiMessageType messageType) {
      return messageType >= MidiMessageType.Clock && (byte)messageType <= 0xFF;
    }
  }
}
