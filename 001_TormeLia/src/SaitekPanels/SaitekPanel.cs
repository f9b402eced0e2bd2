using System.Collections.Generic;
using HidLibrary;
using Imp.PortMidiDotNet;
using TormeLia.Scripting;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// One connected panel. Its inputs go to PanelHandler as SaitekEvents, or in MIDI mode out
    /// through the MIDI output as controller changes.
    /// </summary>
    public abstract class SaitekPanel
    {
        public SaitekConfiguration myConfig;
        public HidDevice device;

        protected SaitekPanel(HidDevice device)
        {
            this.device = device;
        }

        public virtual void Connect()
        {
            device.OpenDevice();
            device.ReadReport(OnReport);
        }

        public virtual void Disconnect()
        {
            device.CloseDevice();
        }

        /// <summary>
        /// Writes the display and lights from SimulatorDataStore.
        /// </summary>
        public abstract void Initialize();

        public abstract List<SaitekEvent> GetDefaultAssignments();

        protected abstract void ReportReceived(byte[] data);

        /// <summary>
        /// In MIDI mode the input becomes controller change number sevent on channel 1.
        /// </summary>
        protected void SendInput(SAITEK_EVENTS sevent, int value)
        {
            if (myConfig != null && myConfig.localMidiMode)
                ScriptHandler.Instance.SendMidi(MidiMessage.FromControllerChange(1, (int)sevent, value));
            else
                PanelHandler.Instance._SaitekEventQueue.Enqueue(new SaitekEvent(sevent, value));
        }

        /// <summary>
        /// Each report asks for the next one until the device is closed. A failing report is
        /// dropped, as PanelHandler drops failing panels.
        /// </summary>
        private void OnReport(HidReport report)
        {
            if (!device.IsOpen) return;
            try
            {
                ReportReceived(report.Data);
            }
            catch
            {
            }
            device.ReadReport(OnReport);
        }
    }
}
