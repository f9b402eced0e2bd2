// Stand-in for SharpDX.DirectInput (game-controller enumeration through DirectInput). DirectInput
// does not exist here, so GetDevices finds no device.
using System;
using System.Collections.Generic;

namespace SharpDX.DirectInput
{
  public enum DeviceClass
  {
    GameControl = 4
  }

  [Flags]
  public enum DeviceEnumerationFlags
  {
    AttachedOnly = 1
  }

  public class DeviceInstance
  {
    public Guid InstanceGuid { get; set; }
    public string InstanceName { get; set; }
  }

  public class DirectInput
  {
    public IList<DeviceInstance> GetDevices(DeviceClass deviceClass, DeviceEnumerationFlags enumerationFlags)
    {
      return new List<DeviceInstance>();
    }
  }
}
