// Stand-in for the HidLibrary package (USB HID device access). It reaches no hardware: Enumerate
// finds no device. A HidDevice made with a path is driven by hand: AddInputReport gives it a report
// to read, and the feature data written to it is kept in FeatureData.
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
        public HidReport(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; set; }
    }

    public class HidDevice
    {
        private readonly Queue<byte[]> inputReports = new Queue<byte[]>();
        private ReadReportCallback waiting;

        public HidDevice(string devicePath)
        {
            DevicePath = devicePath;
        }

        public string DevicePath { get; }

        public bool IsOpen { get; private set; }

        public readonly List<byte[]> FeatureData = new List<byte[]>();

        public void OpenDevice()
        {
            IsOpen = true;
        }

        public void CloseDevice()
        {
            IsOpen = false;
            waiting = null;
        }

        /// <summary>
        /// Hands the next input report to the callback; with none waiting, the callback gets the
        /// next one added.
        /// </summary>
        public void ReadReport(ReadReportCallback callback)
        {
            if (IsOpen && inputReports.Count > 0)
            {
                callback(new HidReport(inputReports.Dequeue()));
            }
            else
            {
                waiting = callback;
            }
        }

        public void AddInputReport(byte[] data)
        {
            inputReports.Enqueue(data);
            ReadReportCallback callback = waiting;
            waiting = null;
            if (callback != null) ReadReport(callback);
        }

        public bool WriteFeatureData(byte[] data)
        {
            if (!IsOpen) return false;
            FeatureData.Add(data);
            return true;
        }
    }
}
