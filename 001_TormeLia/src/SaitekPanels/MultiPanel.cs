using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using HidLibrary;

namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// Saitek Multi Panel (USB 06A3:0D06).
    /// Input report, 3 bytes read as one bit mask (byte 0 = bits 0-7):
    ///   byte 0: bits 0-4 mode selector ALT, VS, IAS, HDG, CRS; bit 5 knob right (clockwise);
    ///   bit 6 knob left; bit 7 AP button.
    ///   byte 1: bits 0-6 buttons HDG, NAV, IAS, ALT, VS, APR, REV; bit 7 auto-throttle in ARM.
    ///   byte 2: bit 0 flaps up, bit 1 flaps down, bit 2 pitch trim down, bit 3 pitch trim up.
    ///   A bit going from 0 to 1 is one press or detent.
    /// Feature report, 13 bytes: report id 0, five digits of the top row, five of the bottom row
    /// (digit value 0-9, 0x0E minus, 0xFF blank), the button lights AP, HDG, NAV, IAS, ALT, VS,
    /// APR, REV as bits 0-7, then a zero byte.
    /// </summary>
    public class MultiPanel : SaitekPanel
    {
        private const byte BLANK = 0xFF;
        private const byte MINUS = 0x0E;
        private const int AT_ARMED_BIT = 15;
        private const int KNOB_RIGHT_BIT = 5;
        private const int KNOB_LEFT_BIT = 6;

        // Indexed by bit; the knob bits follow the selected mode below.
        private static readonly SAITEK_EVENTS?[] bitEvents =
        {
            SAITEK_EVENTS.MP_MODE_ALT, SAITEK_EVENTS.MP_MODE_VS, SAITEK_EVENTS.MP_MODE_IAS, SAITEK_EVENTS.MP_MODE_HDG, SAITEK_EVENTS.MP_MODE_CRS,
            null, null, SAITEK_EVENTS.MP_AP_BUTTON, SAITEK_EVENTS.MP_HDG_BUTTON, SAITEK_EVENTS.MP_NAV_BUTTON, SAITEK_EVENTS.MP_IAS_BUTTON,
            SAITEK_EVENTS.MP_ALT_BUTTON, SAITEK_EVENTS.MP_VS_BUTTON, SAITEK_EVENTS.MP_APR_BUTTON, SAITEK_EVENTS.MP_REV_BUTTON,
            SAITEK_EVENTS.MP_AT_ARM,
            SAITEK_EVENTS.MP_FLAPS_UP, SAITEK_EVENTS.MP_FLAPS_DOWN,
            SAITEK_EVENTS.MP_TRIM_DOWN, SAITEK_EVENTS.MP_TRIM_UP
        };

        // Indexed by the selected mode.
        private static readonly SAITEK_EVENTS[] knobRightEvents =
        {
            SAITEK_EVENTS.MP_ALT_INC, SAITEK_EVENTS.MP_VS_INC, SAITEK_EVENTS.MP_IAS_INC, SAITEK_EVENTS.MP_HDG_INC, SAITEK_EVENTS.MP_CRS_INC
        };
        private static readonly SAITEK_EVENTS[] knobLeftEvents =
        {
            SAITEK_EVENTS.MP_ALT_DEC, SAITEK_EVENTS.MP_VS_DEC, SAITEK_EVENTS.MP_IAS_DEC, SAITEK_EVENTS.MP_HDG_DEC, SAITEK_EVENTS.MP_CRS_DEC
        };

        private int mode = 0;
        private int lastState = -1;
        private byte[] lastDisplay;
        private Timer refreshTimer;

        public MultiPanel(HidDevice device) : base(device)
        {
        }

        /// <summary>
        /// The display follows the store every 100 ms; only a changed display is written.
        /// </summary>
        public override void Connect()
        {
            base.Connect();
            refreshTimer = new Timer(state =>
            {
                try { WriteDisplay(false); } catch { }
            }, null, 100, 100);
        }

        public override void Disconnect()
        {
            if (refreshTimer != null) refreshTimer.Dispose();
            refreshTimer = null;
            base.Disconnect();
        }

        public override void Initialize()
        {
            WriteDisplay(true);
        }

        public override List<SaitekEvent> GetDefaultAssignments()
        {
            var list = new List<SaitekEvent>();
            list.Add(Assign(SAITEK_EVENTS.MP_ALT_INC, "AP_ALT_VAR_INC"));
            list.Add(Assign(SAITEK_EVENTS.MP_ALT_DEC, "AP_ALT_VAR_DEC"));
            list.Add(Assign(SAITEK_EVENTS.MP_VS_INC, "AP_VS_VAR_INC"));
            list.Add(Assign(SAITEK_EVENTS.MP_VS_DEC, "AP_VS_VAR_DEC"));
            list.Add(Assign(SAITEK_EVENTS.MP_IAS_INC, "AP_SPD_VAR_INC"));
            list.Add(Assign(SAITEK_EVENTS.MP_IAS_DEC, "AP_SPD_VAR_DEC"));
            list.Add(Assign(SAITEK_EVENTS.MP_HDG_INC, "HEADING_BUG_INC"));
            list.Add(Assign(SAITEK_EVENTS.MP_HDG_DEC, "HEADING_BUG_DEC"));
            list.Add(Assign(SAITEK_EVENTS.MP_CRS_INC, "VOR1_OBI_INC"));
            list.Add(Assign(SAITEK_EVENTS.MP_CRS_DEC, "VOR1_OBI_DEC"));
            list.Add(Assign(SAITEK_EVENTS.MP_AP_BUTTON, "AP_MASTER"));
            list.Add(Assign(SAITEK_EVENTS.MP_HDG_BUTTON, "AP_HDG_HOLD"));
            list.Add(Assign(SAITEK_EVENTS.MP_NAV_BUTTON, "AP_NAV1_HOLD"));
            list.Add(Assign(SAITEK_EVENTS.MP_IAS_BUTTON, "AP_AIRSPEED_HOLD"));
            list.Add(Assign(SAITEK_EVENTS.MP_ALT_BUTTON, "AP_ALT_HOLD"));
            list.Add(Assign(SAITEK_EVENTS.MP_VS_BUTTON, "AP_VS_HOLD"));
            list.Add(Assign(SAITEK_EVENTS.MP_APR_BUTTON, "AP_APR_HOLD"));
            list.Add(Assign(SAITEK_EVENTS.MP_REV_BUTTON, "AP_BC_HOLD"));
            // AUTO_THROTTLE_ARM toggles, so both switch positions send it.
            list.Add(Assign(SAITEK_EVENTS.MP_AT_ARM, "AUTO_THROTTLE_ARM"));
            list.Add(Assign(SAITEK_EVENTS.MP_AT_OFF, "AUTO_THROTTLE_ARM"));
            list.Add(Assign(SAITEK_EVENTS.MP_FLAPS_UP, "FLAPS_DECR"));
            list.Add(Assign(SAITEK_EVENTS.MP_FLAPS_DOWN, "FLAPS_INCR"));
            list.Add(Assign(SAITEK_EVENTS.MP_TRIM_DOWN, "ELEV_TRIM_DN"));
            list.Add(Assign(SAITEK_EVENTS.MP_TRIM_UP, "ELEV_TRIM_UP"));
            return list;
        }

        private SaitekEvent Assign(SAITEK_EVENTS sevent, string simulatorEventName)
        {
            return new SaitekEvent(sevent, new SaitekFlightSimEvent("MultiPanel", simulatorEventName, "", 0, 1));
        }

        /// <summary>
        /// The first report only gives the starting positions; later ones raise an event for each
        /// bit newly set, and for the auto-throttle switch going off.
        /// </summary>
        protected override void ReportReceived(byte[] data)
        {
            if (data == null || data.Length < 3) return;
            var state = data[0] | data[1] << 8 | data[2] << 16;
            for (var bit = 0; bit < 5; bit++)
            {
                if ((state & 1 << bit) != 0) mode = bit;
            }
            if (lastState < 0)
            {
                lastState = state;
                return;
            }
            var pressed = state & ~lastState;
            var released = lastState & ~state;
            lastState = state;

            for (var bit = 0; bit < bitEvents.Length; bit++)
            {
                if ((pressed & 1 << bit) != 0 && bitEvents[bit].HasValue) SendInput(bitEvents[bit].Value, 1);
            }
            if ((released & 1 << AT_ARMED_BIT) != 0) SendInput(SAITEK_EVENTS.MP_AT_OFF, 1);
            if ((pressed & 1 << KNOB_RIGHT_BIT) != 0) SendInput(knobRightEvents[mode], 1);
            if ((pressed & 1 << KNOB_LEFT_BIT) != 0) SendInput(knobLeftEvents[mode], 1);
        }

        /// <summary>
        /// ALT and VS show the selected altitude on top and vertical speed below; IAS, HDG and CRS
        /// show their value on top with the bottom row blank.
        /// </summary>
        private void WriteDisplay(bool always)
        {
            var store = SimulatorDataStore.Instance;
            var buffer = new byte[13];
            double[] topValues = { store.altsel, store.altsel, store.iassel, store.hdgsel, store.crssel };
            WriteRow(buffer, 1, topValues[mode]);
            WriteRow(buffer, 6, mode <= 1 ? store.vssel : (double?)null);

            bool[] lights = { store.autopilotOn, store.hdgHold, store.navHold, store.iasHold, store.altHold, store.vsHold, store.aprHold, store.revHold };
            for (var i = 0; i < lights.Length; i++)
            {
                if (lights[i]) buffer[11] |= (byte)(1 << i);
            }

            lock (this)
            {
                if (!always && lastDisplay != null && buffer.SequenceEqual(lastDisplay)) return;
                device.WriteFeatureData(buffer);
                lastDisplay = buffer;
            }
        }

        /// <summary>
        /// Right-aligned in five digits; a null value leaves the row blank.
        /// </summary>
        private static void WriteRow(byte[] buffer, int offset, double? value)
        {
            var text = value.HasValue ? Math.Round(value.Value).ToString("0", CultureInfo.InvariantCulture) : "";
            text = text.PadLeft(5);
            text = text.Substring(text.Length - 5);
            for (var i = 0; i < 5; i++)
            {
                buffer[offset + i] = text[i] == ' ' ? BLANK : text[i] == '-' ? MINUS : (byte)(text[i] - '0');
            }
        }
    }
}
