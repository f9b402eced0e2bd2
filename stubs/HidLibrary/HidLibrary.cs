// Stand-in for the HidLibrary package (USB HID device access). It reaches no hardware: Enumerate
// finds no device, so no report is ever read and no feature data reaches a panel.
using System.Collections.Generic;
using System.Linq;

namespace HidLibrary
{
    public delegate void ReadReportCallback(HidReport report);

    public static class HidDevices
    {
        public static IEnumerable<HidDevice> Enumerate(int vendorId, params int[] productIds)
        {
            return Enumerable.Empty<HidDevice>();
        }
    }

    public class HidReport
    {
        public byte[] Data { get; set; }
    }

    public class HidDevice
    {
        public string DevicePath { get; set; }

        public bool IsOpen { get; private set; }

        public void OpenDevice()
        {
            IsOpen = true;
        }

        public void CloseDevice()
        {
            IsOpen = false;
        }

        /// <summary>
        /// Without hardware no report arrives, so the callback is never called.
        /// </summary>
        public void ReadReport(ReadReportCallback callback)
        {
        }

        public bool WriteFeatureData(byte[] data)
        {
            return IsOpen;
        }
    }
}
