/*
 * Wraps one native PortMidi device-info record together with its numeric device id. The native
 * name and interface pointers are turned into managed strings once, in the constructor, and the
 * input and output capability flags are turned into booleans there too. Equality and hashing
 * compare every property, including the raw native struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Imp.PortMidiDotNet
{
  public class MidiDeviceInfo : IEquatable<MidiDeviceInfo>
  {
    internal MidiDeviceInfo(int deviceId, NativeMethods.PmDeviceInfo deviceInfo)
    {
      DeviceId = deviceId;
      DeviceInfo = deviceInfo;
      // PtrToStringAnsi returns null for a zero pointer, and both Equals and GetHashCode allow for
      // a null Name or InterfaceName.
      Name = Marshal.PtrToStringAnsi(DeviceInfo.Name);
      InterfaceName = Marshal.PtrToStringAnsi(DeviceInfo.Interface);
      // Only a value of exactly 1 counts as support; any other value, zero or not, reads as false.
      SupportsInput = DeviceInfo.Input == 1;
      SupportsOutput = DeviceInfo.Output == 1;
    }

    public int DeviceId { get; }

    public string Name { get; }

    public string InterfaceName { get; }

    public bool SupportsInput { get; }

    public bool SupportsOutput { get; }

    internal NativeMethods.PmDeviceInfo DeviceInfo { get; }

    public bool Equals(MidiDeviceInfo other)
    {
      if (other == null)
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      return DeviceId == other.DeviceId &&
             string.Equals(Name, other.Name) &&
             string.Equals(InterfaceName, other.InterfaceName) &&
             SupportsInput == other.SupportsInput &&
             SupportsOutput == other.SupportsOutput &&
             DeviceInfo.Equals(other.DeviceInfo);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // The exact type check means an instance of a derived class never equals a base instance
      // through this overload.
      return obj.GetType() == GetType() && Equals((MidiDeviceInfo)obj);
    }

    public override int GetHashCode()
    {
      unchecked
      {
        // Each step multiplies by 397 and XORs in the next field. Unchecked lets the multiply wrap
        // on overflow instead of throwing.
        var hashCode = DeviceId;
        hashCode = (hashCode * 397) ^ (Name?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (InterfaceName?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ SupportsInput.GetHashCode();
        hashCode = (hashCode * 397) ^ SupportsOutput.GetHashCode();
        hashCode = (hashCode * 397) ^ DeviceInfo.GetHashCode();
        return hashCode;
      }
    }

    public override string ToString()
    {
      // If a device supports both directions this prints "InputOutput" with no separator. If it
      // supports neither, the text ends in a trailing space.
      return
        $"Device {DeviceId}: {Name}, {InterfaceName} {(SupportsInput ? "Input" : string.Empty)}{(SupportsOutput ? "Output" : string.Empty)}";
    }
  }
}
