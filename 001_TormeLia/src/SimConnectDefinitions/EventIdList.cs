/*
 * Turns integer event IDs into readable text. A single EventIdList is created lazily and fills a
 * static Dictionary<int, string> once, and GetEventLiteral then looks each ID up in it. The only
 * way to get an instance is the Instance property. Its first read runs the private constructor,
 * which calls Initialize to clear the dictionary and add every entry as KEY_ID_MIN (65536) plus a
 * hexadecimal offset. After construction the dictionary is only read. An ID with no entry comes
 * back as "#" followed by its decimal value, so 65542, whose offset 0x006 is not listed, gives
 * "#65542".
 */
using System.Collections.Generic;

namespace TormeLia.SimConnectDefinitions
{
    /// <summary>
    /// Has no instance data besides the KEY_ID_MIN base. The lookup table is in a static field, so
    /// every caller that goes through Instance reads the same entries. Other code cannot create its
    /// own copy because the only constructor is private. Whatever Initialize added is the whole
    /// vocabulary GetEventLiteral can return besides its '#' fallback.
    /// </summary>
    public class EventIdList
    {
        #region SINGLETON

        /// <summary>
        /// Null until the first successful read of Instance. It has no initializer, and that
        /// ordering matters. Static field initializers run in textual order, and this field comes
        /// before evtDefs. An eager "new EventIdList()" here would run Initialize while evtDefs was
        /// still null. Clear would then throw a NullReferenceException, which would surface as a
        /// TypeInitializationException on first use of the class.
        /// </summary>
        private static EventIdList _instance;

        /// <summary>
        /// Resolves an ID with a single TryGetValue on the shared table. A hit returns the stored
        /// text unchanged. For a few entries that text is two names joined by " or ", such as 65537
        /// giving "DEMO_STOP or REPLAY_STOP". A miss does not throw; the caller gets a '#'-prefixed
        /// decimal instead. So any int has an answer, including zero, negatives and values far
        /// outside the table. The method reads only and changes nothing.
        /// </summary>
        public string GetEventLiteral(int evtId)
        {
            // TryGetValue avoids the KeyNotFoundException the dictionary indexer would raise for
            // unlisted IDs. The out variable s holds usable text only when the call returns true.
            // The match is exact on the full ID, base plus offset, not on the offset alone. So
            // passing 1 finds nothing, while passing 65537 finds the entry added with offset
            // 0x001.
            if (evtDefs.TryGetValue(evtId, out string s))
            {
                return s;
            }
            // Fallback for every ID without an entry. That covers all IDs below 65536, because the
            // smallest key is KEY_ID_MIN + 0x000. It also covers every hole inside the table and
            // everything above 68118, the last key. For example, 100 gives "#100", 65545 gives
            // "#65545" and 68119 gives "#68119". The table text starts with a letter in each
            // entry, so a leading '#' marks an ID this table could not name.
            return "#" + evtId;
        }




        /// <summary>
        /// Lazy accessor. The first read builds the object and fills the table, and later reads
        /// return that same object. If the constructor throws, for example because an Add met a key
        /// already present, the assignment below never runs. _instance then stays null, and the
        /// next read attempts the whole build again from the start.
        /// </summary>
        public static EventIdList Instance
        {
            get
            {
                // True only before the first construction that completes. After that this check is
                // false and the getter returns the stored object without touching the table again.
                if (_instance == null)
                {
                    // The constructor runs to its end, including every Add in Initialize, before
                    // the reference is stored. An object whose table failed part way is therefore
                    // never handed out through _instance.
                    _instance = new EventIdList();

                }

                // Returns the one shared object. Its table is the static evtDefs, so holding on to
                // this reference adds nothing beyond calling Instance again.
                return _instance;
            }
        }

        /// <summary>
        /// Base added to every offset in Initialize. 65536 is 0x10000, so offset 0x0A1 (161) gives
        /// 65697 for THROTTLE_SET. It is a plain instance field, not static or const. This still
        /// works because C# runs field initializers before the constructor body, so Initialize
        /// already sees 65536. Changing the value shifts every key by the same amount, and callers
        /// must then pass the shifted numbers to get names back.
        /// </summary>
        private int KEY_ID_MIN = 65536;
        /// <summary>
        /// Private, so only the Instance getter creates the object. Its only job is to fill the
        /// table before the getter hands the object out.
        /// </summary>
        private EventIdList()
        {
            // Must complete before the constructor returns, because GetEventLiteral reads the
            // table without checking whether it was ever filled. A table still half filled would
            // just turn the missing names into '#' strings.
            Initialize();
        }
        #endregion

        /// <summary>
        /// Static, so it belongs to the class rather than to an instance, yet it is filled through
        /// the instance method Initialize. Keys are full event IDs (base plus offset) and values
        /// are display text. The static initializer runs when the type is first used, before any
        /// constructor body, so the dictionary exists by the time Initialize calls Clear. That
        /// holds as long as no earlier static initializer creates an instance.
        /// </summary>
        private static Dictionary<int, string> evtDefs = new Dictionary<int, string>();

        /// <summary>
        /// Clears the table, then adds each pair in ascending offset order. The order of the Add
        /// calls does not affect lookups. However, Dictionary.Add throws ArgumentException on a
        /// repeated key, so each offset may appear only once. Clear matters when an earlier
        /// construction failed part way: without it, the retry would fail on its very first Add,
        /// because 65536 would already be present from the failed run.
        /// </summary>
        private void Initialize()
        {
            // Initialize all known low level commands
            evtDefs.Clear();

            // Offset 0x000 makes KEY_ID_MIN itself, 65536, a listed ID. GetEventLiteral(65536)
            // therefore returns the four-letter string "NULL" rather than a '#' fallback. This is
            // ordinary text, not a null reference, so callers comparing the result against null
            // will not see a match here.
            evtDefs.Add(KEY_ID_MIN + 0x000, "NULL");


            // First of the entries that hold two names joined by " or ". Lookup is by number only,
            // so GetEventLiteral(65537) returns the whole string "DEMO_STOP or REPLAY_STOP",
            // spaces included. Code that treats the result as a single identifier has to split on
            // " or " for these entries.
            evtDefs.Add(KEY_ID_MIN + 0x001, "DEMO_STOP or REPLAY_STOP");
            evtDefs.Add(KEY_ID_MIN + 0x002, "SELECT_1");
            evtDefs.Add(KEY_ID_MIN + 0x003, "SELECT_2");
            evtDefs.Add(KEY_ID_MIN + 0x004, "SELECT_3");
            evtDefs.Add(KEY_ID_MIN + 0x005, "SELECT_4");
            // Offset 0x006 is skipped between SELECT_4 and this entry. So 65542 has no name and
            // prints as "#65542", while this line is 65536 + 7 = 65543.
            evtDefs.Add(KEY_ID_MIN + 0x007, "DEMO_RECORD_1_SEC");
            evtDefs.Add(KEY_ID_MIN + 0x008, "DEMO_RECORD_5_SEC");
            // Offsets are hexadecimal: 0x00A is 10, so MACRO_BEGIN is 65546. Offset 0x009 (65545)
            // before it has no entry and resolves to "#65545".
            evtDefs.Add(KEY_ID_MIN + 0x00A, "MACRO_BEGIN");
            evtDefs.Add(KEY_ID_MIN + 0x00B, "MACRO_END");
            evtDefs.Add(KEY_ID_MIN + 0x00C, "MINUS");
            evtDefs.Add(KEY_ID_MIN + 0x00D, "PLUS");
            evtDefs.Add(KEY_ID_MIN + 0x00E, "ZOOM_1X");
            evtDefs.Add(KEY_ID_MIN + 0x00F, "PANEL_SELECT_1");
            // 0x010 follows 0x00F with no hole. 0x00F is 15 and 0x010 is 16, so PANEL_SELECT_1 and
            // SOUND_TOGGLE are 65551 and 65552, adjacent IDs.
            evtDefs.Add(KEY_ID_MIN + 0x010, "SOUND_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x011, "FULL_WINDOW_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x012, "ENGINE");
            evtDefs.Add(KEY_ID_MIN + 0x013, "SIM_RATE");
            evtDefs.Add(KEY_ID_MIN + 0x014, "XPNDR");
            evtDefs.Add(KEY_ID_MIN + 0x015, "SLEW_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x016, "EGT");
            evtDefs.Add(KEY_ID_MIN + 0x017, "SMOKE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x018, "STROBES_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x019, "PAUSE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x01A, "REFRESH_SCENERY");
            // 0x01B (65563) and 0x01D (65565) are absent on either side of ATC, so those IDs fall
            // back to "#65563" and "#65565". ATC itself is 0x01C, 28, so 65564.
            evtDefs.Add(KEY_ID_MIN + 0x01C, "ATC");
            evtDefs.Add(KEY_ID_MIN + 0x01E, "ADF");
            evtDefs.Add(KEY_ID_MIN + 0x01F, "VIEW_MODE");
            evtDefs.Add(KEY_ID_MIN + 0x020, "HEADING_GYRO_SET");
            evtDefs.Add(KEY_ID_MIN + 0x021, "DME");
            evtDefs.Add(KEY_ID_MIN + 0x022, "GEAR_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x023, "ANTI_ICE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x024, "JET_STARTER");
            evtDefs.Add(KEY_ID_MIN + 0x025, "JOYSTICK_CALIBRATE");
            evtDefs.Add(KEY_ID_MIN + 0x026, "ALL_LIGHTS_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x027, "SITUATION_SAVE");
            evtDefs.Add(KEY_ID_MIN + 0x028, "VIEW_WINDOW_TO_FRONT");
            // 0x029 and 0x02A, IDs 65577 and 65578, are not in the table. This entry, 0x02B = 43,
            // is ID 65579. It is another two-name string that is returned whole.
            evtDefs.Add(KEY_ID_MIN + 0x02B, "DEMO_RECORD_STOP or ANALYSIS_MANEUVER_STOP");
            evtDefs.Add(KEY_ID_MIN + 0x02C, "AP_MASTER");
            evtDefs.Add(KEY_ID_MIN + 0x02D, "FREQUENCY_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x02E, "COM_RADIO");
            evtDefs.Add(KEY_ID_MIN + 0x02F, "VOR_OBS");
            evtDefs.Add(KEY_ID_MIN + 0x030, "BAROMETRIC");
            evtDefs.Add(KEY_ID_MIN + 0x031, "NAV_RADIO");
            evtDefs.Add(KEY_ID_MIN + 0x032, "MAGNETO");
            evtDefs.Add(KEY_ID_MIN + 0x033, "DEMO_RECORD_MESSAGE");
            evtDefs.Add(KEY_ID_MIN + 0x034, "BRAKES");
            evtDefs.Add(KEY_ID_MIN + 0x035, "SPOILERS_TOGGLE");
            // 0x036 (65590) is skipped before this entry, and 0x038 to 0x03A (65592 to 65594)
            // after it. Four IDs in this stretch therefore print as '#' plus the number.
            // SITUATION_RESET is 0x037 = 55, ID 65591.
            evtDefs.Add(KEY_ID_MIN + 0x037, "SITUATION_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x03B, "FLAPS_UP");
            evtDefs.Add(KEY_ID_MIN + 0x03C, "THROTTLE_FULL");
            evtDefs.Add(KEY_ID_MIN + 0x03D, "FLAPS_1");
            evtDefs.Add(KEY_ID_MIN + 0x03E, "THROTTLE_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x03F, "FLAPS_2");
            evtDefs.Add(KEY_ID_MIN + 0x040, "THROTTLE_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x041, "FLAPS_3");
            evtDefs.Add(KEY_ID_MIN + 0x042, "THROTTLE_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x043, "FLAPS_4 or FLAPS_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x044, "THROTTLE_CUT");
            // 0x045 (65605) has no entry. VIEW is 0x046 = 70, giving 65606.
            evtDefs.Add(KEY_ID_MIN + 0x046, "VIEW");
            evtDefs.Add(KEY_ID_MIN + 0x047, "ELEV_TRIM_DN");
            evtDefs.Add(KEY_ID_MIN + 0x048, "ELEV_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x049, "INCREASE_THROTTLE");
            // Holes at 0x04A (65610), 0x04E (65614) and 0x052 (65618) leave those IDs unnamed,
            // while their neighbours resolve normally. AILERONS_LEFT here is 0x04B = 75, ID 65611.
            evtDefs.Add(KEY_ID_MIN + 0x04B, "AILERONS_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x04C, "CENTER_AILER_RUDDER");
            evtDefs.Add(KEY_ID_MIN + 0x04D, "AILERONS_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x04F, "ELEV_TRIM_UP");
            evtDefs.Add(KEY_ID_MIN + 0x050, "ELEV_UP");
            evtDefs.Add(KEY_ID_MIN + 0x051, "DECREASE_THROTTLE");
            // From 0x053 to 0x0A2 every offset has an entry, so each ID from 65619 to 65698
            // resolves to a name. MOUSE_AS_YOKE_TOGGLE is 0x053 = 83, ID 65619.
            evtDefs.Add(KEY_ID_MIN + 0x053, "MOUSE_AS_YOKE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x054, "SLEW_ALTIT_UP_FAST");
            evtDefs.Add(KEY_ID_MIN + 0x055, "SLEW_ALTIT_UP_SLOW");
            evtDefs.Add(KEY_ID_MIN + 0x056, "SLEW_ALTIT_FREEZE");
            evtDefs.Add(KEY_ID_MIN + 0x057, "SLEW_ALTIT_DN_SLOW");
            evtDefs.Add(KEY_ID_MIN + 0x058, "SLEW_ALTIT_DN_FAST");
            evtDefs.Add(KEY_ID_MIN + 0x059, "SLEW_ALTIT_PLUS");
            evtDefs.Add(KEY_ID_MIN + 0x05A, "SLEW_ALTIT_MINUS");
            evtDefs.Add(KEY_ID_MIN + 0x05B, "SLEW_PITCH_DN_FAST");
            evtDefs.Add(KEY_ID_MIN + 0x05C, "SLEW_PITCH_DN_SLOW");
            evtDefs.Add(KEY_ID_MIN + 0x05D, "SLEW_PITCH_FREEZE");
            evtDefs.Add(KEY_ID_MIN + 0x05E, "SLEW_PITCH_UP_SLOW");
            evtDefs.Add(KEY_ID_MIN + 0x05F, "SLEW_PITCH_UP_FAST");
            evtDefs.Add(KEY_ID_MIN + 0x060, "SLEW_PITCH_PLUS");
            evtDefs.Add(KEY_ID_MIN + 0x061, "SLEW_PITCH_MINUS");
            evtDefs.Add(KEY_ID_MIN + 0x062, "MAGNETO_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x063, "MAGNETO_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x064, "COM_RADIO_WHOLE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x065, "COM_RADIO_WHOLE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x066, "COM_RADIO_FRACT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x067, "COM_RADIO_FRACT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x068, "NAV1_RADIO_WHOLE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x069, "NAV1_RADIO_WHOLE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x06A, "NAV1_RADIO_FRACT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x06B, "NAV1_RADIO_FRACT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x06C, "NAV2_RADIO_WHOLE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x06D, "NAV2_RADIO_WHOLE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x06E, "NAV2_RADIO_FRACT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x06F, "NAV2_RADIO_FRACT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x070, "ADF_100_INC");
            evtDefs.Add(KEY_ID_MIN + 0x071, "ADF_10_INC");
            evtDefs.Add(KEY_ID_MIN + 0x072, "ADF_1_INC");
            evtDefs.Add(KEY_ID_MIN + 0x073, "XPNDR_1000_INC");
            evtDefs.Add(KEY_ID_MIN + 0x074, "XPNDR_100_INC");
            evtDefs.Add(KEY_ID_MIN + 0x075, "XPNDR_10_INC");
            evtDefs.Add(KEY_ID_MIN + 0x076, "XPNDR_1_INC");
            evtDefs.Add(KEY_ID_MIN + 0x077, "ZOOM_IN");
            evtDefs.Add(KEY_ID_MIN + 0x078, "ZOOM_OUT");
            evtDefs.Add(KEY_ID_MIN + 0x079, "CLOCK_HOURS_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x07A, "CLOCK_HOURS_INC");
            evtDefs.Add(KEY_ID_MIN + 0x07B, "CLOCK_MINUTES_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x07C, "CLOCK_MINUTES_INC");
            evtDefs.Add(KEY_ID_MIN + 0x07D, "CLOCK_SECONDS_ZERO");
            evtDefs.Add(KEY_ID_MIN + 0x07E, "VOR1_OBI_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x07F, "VOR1_OBI_INC");
            evtDefs.Add(KEY_ID_MIN + 0x080, "VOR2_OBI_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x081, "VOR2_OBI_INC");
            evtDefs.Add(KEY_ID_MIN + 0x082, "ADF_100_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x083, "ADF_10_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x084, "ADF_1_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x085, "AP_MASTER_ALT");
            evtDefs.Add(KEY_ID_MIN + 0x086, "MAP_ZOOM_FINE_IN");
            evtDefs.Add(KEY_ID_MIN + 0x087, "PAN_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x088, "PAN_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x089, "MAP_ZOOM_FINE_OUT");
            evtDefs.Add(KEY_ID_MIN + 0x08A, "VIEW_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x08B, "VIEW_FORWARD_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x08C, "VIEW_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x08D, "VIEW_REAR_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x08E, "VIEW_REAR");
            evtDefs.Add(KEY_ID_MIN + 0x08F, "VIEW_REAR_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x090, "VIEW_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x091, "VIEW_FORWARD_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x092, "VIEW_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x093, "ELEVATOR_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x094, "ELEVATOR_UP");
            evtDefs.Add(KEY_ID_MIN + 0x095, "AILERON_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x096, "AILERON_CENTER");
            evtDefs.Add(KEY_ID_MIN + 0x097, "AILERON_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x098, "RUDDER_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x099, "RUDDER_CENTER");
            evtDefs.Add(KEY_ID_MIN + 0x09A, "RUDDER_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x09B, "VIEW1_MODE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x09C, "SOUND_SET");
            evtDefs.Add(KEY_ID_MIN + 0x09D, "VIEW1_DIRECTION_SET");
            evtDefs.Add(KEY_ID_MIN + 0x09E, "ELEVATOR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x09F, "AILERON_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0A0, "RUDDER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0A1, "THROTTLE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0A2, "FLAPS_SET");
            // 0x0A3 (65699) is missing just before GEAR_SET, which is 0x0A4 = 164, or 65700.
            evtDefs.Add(KEY_ID_MIN + 0x0A4, "GEAR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0A5, "VIEW1_ZOOM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0A6, "AXIS_IND_SET");
            // 0x0A7 to 0x0A9, IDs 65703 to 65705, are absent. After AXIS_IND_SET at 65702, the
            // next named ID is this one at 0x0AA = 170, ID 65706.
            evtDefs.Add(KEY_ID_MIN + 0x0AA, "ELEVATOR_TRIM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0AB, "COM_RADIO_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0AC, "NAV1_RADIO_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0AD, "NAV2_RADIO_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0AE, "VIEW2_MODE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0AF, "VIEW2_DIRECTION_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0B0, "VIEW2_ZOOM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0B1, "MAP_ZOOM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0B2, "ADF_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0B3, "XPNDR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0B4, "VOR1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0B5, "VOR2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0B6, "ZOOM_MINUS");
            evtDefs.Add(KEY_ID_MIN + 0x0B7, "ZOOM_PLUS");
            evtDefs.Add(KEY_ID_MIN + 0x0B8, "BRAKES_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x0B9, "BRAKES_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x0BA, "AP_ATT_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x0BB, "AP_LOC_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x0BC, "AP_APR_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x0BD, "AP_HDG_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x0BE, "AP_ALT_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x0BF, "AP_WING_LEVELER");
            evtDefs.Add(KEY_ID_MIN + 0x0C0, "AP_BC_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x0C1, "AP_NAV1_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x0C2, "SLEW_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x0C3, "SLEW_ON");
            evtDefs.Add(KEY_ID_MIN + 0x0C4, "EXIT");
            evtDefs.Add(KEY_ID_MIN + 0x0C5, "ABORT");
            evtDefs.Add(KEY_ID_MIN + 0x0C6, "PAN_UP");
            evtDefs.Add(KEY_ID_MIN + 0x0C7, "PAN_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x0C8, "READOUTS_SLEW");
            evtDefs.Add(KEY_ID_MIN + 0x0C9, "READOUTS_FLIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x0CA, "SLEW_BANK_MINUS");
            evtDefs.Add(KEY_ID_MIN + 0x0CB, "SLEW_AHEAD_PLUS");
            evtDefs.Add(KEY_ID_MIN + 0x0CC, "SLEW_BANK_PLUS");
            evtDefs.Add(KEY_ID_MIN + 0x0CD, "SLEW_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x0CE, "SLEW_FREEZE");
            evtDefs.Add(KEY_ID_MIN + 0x0CF, "SLEW_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x0D0, "SLEW_HEADING_MINUS");
            evtDefs.Add(KEY_ID_MIN + 0x0D1, "SLEW_AHEAD_MINUS");
            evtDefs.Add(KEY_ID_MIN + 0x0D2, "SLEW_HEADING_PLUS");
            evtDefs.Add(KEY_ID_MIN + 0x0D3, "PANEL_SELECT_2");
            evtDefs.Add(KEY_ID_MIN + 0x0D4, "PANEL_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x0D5, "VIEW_MODE_REV");
            evtDefs.Add(KEY_ID_MIN + 0x0D6, "PANEL_LIGHTS_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x0D7, "LANDING_LIGHTS_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x0D8, "PARKING_BRAKES");
            // 0x0D9 (65753) is not listed. ZOOM_IN_FINE at 0x0DA is 218, so 65754.
            evtDefs.Add(KEY_ID_MIN + 0x0DA, "ZOOM_IN_FINE");
            evtDefs.Add(KEY_ID_MIN + 0x0DB, "ZOOM_OUT_FINE");
            evtDefs.Add(KEY_ID_MIN + 0x0DC, "MINUS_SHIFT");
            evtDefs.Add(KEY_ID_MIN + 0x0DD, "PLUS_SHIFT");
            evtDefs.Add(KEY_ID_MIN + 0x0DE, "FLAPS_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x0DF, "FLAPS_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x0E0, "FLAPS_DETENTS_SET");
            // 0x0E1 (65761) has no name. It sits between FLAPS_DETENTS_SET at 65760 and this entry
            // at 65762.
            evtDefs.Add(KEY_ID_MIN + 0x0E2, "AXIS_ELEVATOR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0E3, "AXIS_AILERONS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0E4, "AXIS_RUDDER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0E5, "AXIS_THROTTLE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0E6, "AXIS_ELEV_TRIM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0E7, "PROP_PITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0E8, "PROP_PITCH_LO");
            evtDefs.Add(KEY_ID_MIN + 0x0E9, "PROP_PITCH_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x0EA, "PROP_PITCH_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x0EB, "PROP_PITCH_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x0EC, "PROP_PITCH_HI");
            evtDefs.Add(KEY_ID_MIN + 0x0ED, "MIXTURE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0EE, "MIXTURE_RICH");
            evtDefs.Add(KEY_ID_MIN + 0x0EF, "MIXTURE_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x0F0, "MIXTURE_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x0F1, "MIXTURE_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x0F2, "MIXTURE_LEAN");
            // Three offsets, 0x0F3 to 0x0F5 (65779 to 65781), are unnamed after MIXTURE_LEAN. This
            // entry is 0x0F6 = 246, so 65782.
            evtDefs.Add(KEY_ID_MIN + 0x0F6, "SCRIPT_EVENT_1");
            evtDefs.Add(KEY_ID_MIN + 0x0F7, "SCRIPT_EVENT_2");
            // Another combined string, returned whole for ID 65536 + 248 = 65784.
            evtDefs.Add(KEY_ID_MIN + 0x0F8, "VIEW_DIRECTION_SET or MOUSE_AS_YOKE_SUSPEND");
            evtDefs.Add(KEY_ID_MIN + 0x0F9, "MOUSE_AS_YOKE_RESUME");
            evtDefs.Add(KEY_ID_MIN + 0x0FA, "SPOILERS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x0FB, "DME1_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x0FC, "DME2_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x0FD, "SIM_RATE_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x0FE, "SIM_RATE_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x0FF, "AUTOPILOT_OFF");
            // 0x100 is 256, so AUTOPILOT_ON is 65792. Offsets past 0x0FF gain a third hex digit
            // but are still added to the same base.
            evtDefs.Add(KEY_ID_MIN + 0x100, "AUTOPILOT_ON");
            evtDefs.Add(KEY_ID_MIN + 0x101, "YAW_DAMPER_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x102, "PAUSE_ON");
            evtDefs.Add(KEY_ID_MIN + 0x103, "PAUSE_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x104, "SLEW_RESET");
            // 0x105 (65797) has no entry, so the named IDs jump from SLEW_RESET at 65796 to this
            // one at 65798.
            evtDefs.Add(KEY_ID_MIN + 0x106, "AP_PANEL_HEADING_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x107, "AP_PANEL_ALTITUDE_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x108, "CHVPP_LEFT_HAT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x109, "CHVPP_LEFT_HAT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x10A, "CHVPP_AP_ALT_WING");
            evtDefs.Add(KEY_ID_MIN + 0x10B, "CENTER_NT361_CHECK");
            evtDefs.Add(KEY_ID_MIN + 0x10C, "AP_ATT_HOLD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x10D, "AP_LOC_HOLD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x10E, "AP_APR_HOLD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x10F, "AP_HDG_HOLD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x110, "AP_ALT_HOLD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x111, "AP_WING_LEVELER_ON");
            evtDefs.Add(KEY_ID_MIN + 0x112, "AP_BC_HOLD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x113, "AP_NAV1_HOLD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x114, "AP_ATT_HOLD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x115, "AP_LOC_HOLD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x116, "AP_APR_HOLD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x117, "AP_HDG_HOLD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x118, "AP_ALT_HOLD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x119, "AP_WING_LEVELER_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x11A, "AP_BC_HOLD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x11B, "AP_NAV1_HOLD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x11C, "THROTTLE1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x11D, "THROTTLE2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x11E, "THROTTLE3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x11F, "THROTTLE4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x120, "CLOSE_VIEW");
            evtDefs.Add(KEY_ID_MIN + 0x121, "NEW_VIEW");
            evtDefs.Add(KEY_ID_MIN + 0x122, "NEW_MAP");
            evtDefs.Add(KEY_ID_MIN + 0x123, "NEXT_VIEW");
            evtDefs.Add(KEY_ID_MIN + 0x124, "PREV_VIEW");
            evtDefs.Add(KEY_ID_MIN + 0x125, "VIEW_TYPE");
            evtDefs.Add(KEY_ID_MIN + 0x126, "VIEW_TYPE_REV");
            // 0x127 (65831) is unnamed, and the ident block starts here at 0x128 = 296, ID 65832.
            // From here through 0x255 every offset has an entry, so IDs 65832 to 66133 all resolve
            // to names.
            evtDefs.Add(KEY_ID_MIN + 0x128, "RADIO_VOR1_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x129, "RADIO_VOR2_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x12A, "RADIO_DME1_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x12B, "RADIO_DME2_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x12C, "RADIO_ADF_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x12D, "RADIO_VOR1_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x12E, "RADIO_VOR2_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x12F, "RADIO_DME1_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x130, "RADIO_DME2_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x131, "RADIO_ADF_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x132, "RADIO_VOR1_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x133, "RADIO_VOR2_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x134, "RADIO_DME1_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x135, "RADIO_DME2_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x136, "RADIO_ADF_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x137, "RADIO_VOR1_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x138, "RADIO_VOR2_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x139, "RADIO_DME1_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x13A, "RADIO_DME2_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x13B, "RADIO_ADF_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x13C, "GEAR_PUMP");
            evtDefs.Add(KEY_ID_MIN + 0x13D, "SPOILERS_ARM_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x13E, "PAN_LEFT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x13F, "PAN_LEFT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x140, "PAN_RIGHT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x141, "PAN_RIGHT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x142, "PITOT_HEAT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x143, "AP_AIRSPEED_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x144, "AUTO_THROTTLE_ARM");
            evtDefs.Add(KEY_ID_MIN + 0x145, "AUTO_THROTTLE_TO_GA");
            evtDefs.Add(KEY_ID_MIN + 0x146, "LANDING_LIGHT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x147, "LANDING_LIGHT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x148, "LANDING_LIGHT_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x149, "LANDING_LIGHT_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x14A, "LANDING_LIGHT_HOME");
            evtDefs.Add(KEY_ID_MIN + 0x14B, "AXIS_SLEW_AHEAD_SET");
            evtDefs.Add(KEY_ID_MIN + 0x14C, "AXIS_SLEW_SIDEWAYS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x14D, "AXIS_SLEW_HEADING_SET");
            evtDefs.Add(KEY_ID_MIN + 0x14E, "AXIS_SLEW_ALT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x14F, "AXIS_SLEW_BANK_SET");
            evtDefs.Add(KEY_ID_MIN + 0x150, "AXIS_SLEW_PITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x151, "PAN_TILT_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x152, "PAN_TILT_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x153, "PAN_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x154, "KNEEBOARD");
            evtDefs.Add(KEY_ID_MIN + 0x155, "GYRO_DRIFT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x156, "GYRO_DRIFT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x157, "HEADING_BUG_INC");
            evtDefs.Add(KEY_ID_MIN + 0x158, "HEADING_BUG_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x159, "ADF_CARD_INC");
            evtDefs.Add(KEY_ID_MIN + 0x15A, "ADF_CARD_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x15B, "KOHLSMAN_INC");
            evtDefs.Add(KEY_ID_MIN + 0x15C, "KOHLSMAN_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x15D, "TRUE_AIRSPEED_CALIBRATE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x15E, "TRUE_AIRSPEED_CALIBRATE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x15F, "CROSS_FEED_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x160, "CROSS_FEED_LEFT_TO_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x161, "CROSS_FEED_RIGHT_TO_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x162, "AP_PANEL_VS_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x163, "AP_PANEL_SPEED_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x164, "AP_ALT_VAR_INC");
            evtDefs.Add(KEY_ID_MIN + 0x165, "AP_ALT_VAR_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x166, "AP_VS_VAR_INC");
            evtDefs.Add(KEY_ID_MIN + 0x167, "AP_VS_VAR_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x168, "AP_SPD_VAR_INC");
            evtDefs.Add(KEY_ID_MIN + 0x169, "AP_SPD_VAR_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x16A, "AP_N1_REF_INC");
            evtDefs.Add(KEY_ID_MIN + 0x16B, "AP_N1_REF_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x16C, "AP_N1_REF_SET");
            evtDefs.Add(KEY_ID_MIN + 0x16D, "MULTIPLAYER_TRANSFER_CONTROL");
            evtDefs.Add(KEY_ID_MIN + 0x16E, "MULTIPLAYER_PLAYER_CYCLE");
            evtDefs.Add(KEY_ID_MIN + 0x16F, "MULTIPLAYER_PLAYER_FOLLOW");
            evtDefs.Add(KEY_ID_MIN + 0x170, "MULTIPLAYER_CHAT");
            evtDefs.Add(KEY_ID_MIN + 0x171, "MULTIPLAYER_ACTIVATE_CHAT");
            evtDefs.Add(KEY_ID_MIN + 0x172, "PANEL_1");
            evtDefs.Add(KEY_ID_MIN + 0x173, "PANEL_2");
            evtDefs.Add(KEY_ID_MIN + 0x174, "PANEL_3");
            evtDefs.Add(KEY_ID_MIN + 0x175, "PANEL_4");
            evtDefs.Add(KEY_ID_MIN + 0x176, "PANEL_5");
            evtDefs.Add(KEY_ID_MIN + 0x177, "PANEL_6");
            evtDefs.Add(KEY_ID_MIN + 0x178, "PANEL_7");
            evtDefs.Add(KEY_ID_MIN + 0x179, "PANEL_8");
            evtDefs.Add(KEY_ID_MIN + 0x17A, "PANEL_9");
            evtDefs.Add(KEY_ID_MIN + 0x17B, "AP_PANEL_MACH_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x17C, "AP_MACH_VAR_INC");
            evtDefs.Add(KEY_ID_MIN + 0x17D, "AP_MACH_VAR_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x17E, "AP_MACH_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x17F, "MIXTURE1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x180, "MIXTURE2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x181, "MIXTURE3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x182, "MIXTURE4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x183, "PROP_PITCH1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x184, "PROP_PITCH2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x185, "PROP_PITCH3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x186, "PROP_PITCH4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x187, "MAGNETO1_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x188, "MAGNETO1_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x189, "MAGNETO1_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x18A, "MAGNETO1_BOTH");
            evtDefs.Add(KEY_ID_MIN + 0x18B, "MAGNETO1_START");
            evtDefs.Add(KEY_ID_MIN + 0x18C, "STARTER1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x18D, "MAGNETO2_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x18E, "MAGNETO2_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x18F, "MAGNETO2_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x190, "MAGNETO2_BOTH");
            evtDefs.Add(KEY_ID_MIN + 0x191, "MAGNETO2_START");
            evtDefs.Add(KEY_ID_MIN + 0x192, "STARTER2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x193, "MAGNETO3_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x194, "MAGNETO3_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x195, "MAGNETO3_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x196, "MAGNETO3_BOTH");
            evtDefs.Add(KEY_ID_MIN + 0x197, "MAGNETO3_START");
            evtDefs.Add(KEY_ID_MIN + 0x198, "STARTER3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x199, "MAGNETO4_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x19A, "MAGNETO4_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x19B, "MAGNETO4_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x19C, "MAGNETO4_BOTH");
            evtDefs.Add(KEY_ID_MIN + 0x19D, "MAGNETO4_START");
            evtDefs.Add(KEY_ID_MIN + 0x19E, "STARTER4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x19F, "AUTOCOORD_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x1A0, "AUTOCOORD_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x1A1, "AUTOCOORD_ON");
            evtDefs.Add(KEY_ID_MIN + 0x1A2, "AUTOCOORD_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1A3, "FUEL_SELECTOR_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x1A4, "FUEL_SELECTOR_ALL");
            evtDefs.Add(KEY_ID_MIN + 0x1A5, "FUEL_SELECTOR_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x1A6, "FUEL_SELECTOR_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x1A7, "FUEL_SELECTOR_LEFT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x1A8, "FUEL_SELECTOR_RIGHT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x1A9, "FUEL_SELECTOR_CENTER");
            evtDefs.Add(KEY_ID_MIN + 0x1AA, "FUEL_SELECTOR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1AB, "THROTTLE1_FULL");
            evtDefs.Add(KEY_ID_MIN + 0x1AC, "THROTTLE1_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1AD, "THROTTLE1_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1AE, "THROTTLE1_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1AF, "THROTTLE1_CUT");
            evtDefs.Add(KEY_ID_MIN + 0x1B0, "THROTTLE2_FULL");
            evtDefs.Add(KEY_ID_MIN + 0x1B1, "THROTTLE2_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1B2, "THROTTLE2_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1B3, "THROTTLE2_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1B4, "THROTTLE2_CUT");
            evtDefs.Add(KEY_ID_MIN + 0x1B5, "THROTTLE3_FULL");
            evtDefs.Add(KEY_ID_MIN + 0x1B6, "THROTTLE3_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1B7, "THROTTLE3_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1B8, "THROTTLE3_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1B9, "THROTTLE3_CUT");
            evtDefs.Add(KEY_ID_MIN + 0x1BA, "THROTTLE4_FULL");
            evtDefs.Add(KEY_ID_MIN + 0x1BB, "THROTTLE4_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1BC, "THROTTLE4_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1BD, "THROTTLE4_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1BE, "THROTTLE4_CUT");
            evtDefs.Add(KEY_ID_MIN + 0x1BF, "MIXTURE1_RICH");
            evtDefs.Add(KEY_ID_MIN + 0x1C0, "MIXTURE1_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1C1, "MIXTURE1_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1C2, "MIXTURE1_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1C3, "MIXTURE1_LEAN");
            evtDefs.Add(KEY_ID_MIN + 0x1C4, "MIXTURE2_RICH");
            evtDefs.Add(KEY_ID_MIN + 0x1C5, "MIXTURE2_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1C6, "MIXTURE2_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1C7, "MIXTURE2_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1C8, "MIXTURE2_LEAN");
            evtDefs.Add(KEY_ID_MIN + 0x1C9, "MIXTURE3_RICH");
            evtDefs.Add(KEY_ID_MIN + 0x1CA, "MIXTURE3_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1CB, "MIXTURE3_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1CC, "MIXTURE3_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1CD, "MIXTURE3_LEAN");
            evtDefs.Add(KEY_ID_MIN + 0x1CE, "MIXTURE4_RICH");
            evtDefs.Add(KEY_ID_MIN + 0x1CF, "MIXTURE4_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1D0, "MIXTURE4_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1D1, "MIXTURE4_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1D2, "MIXTURE4_LEAN");
            evtDefs.Add(KEY_ID_MIN + 0x1D3, "PROP_PITCH1_LO");
            evtDefs.Add(KEY_ID_MIN + 0x1D4, "PROP_PITCH1_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1D5, "PROP_PITCH1_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1D6, "PROP_PITCH1_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1D7, "PROP_PITCH1_HI");
            evtDefs.Add(KEY_ID_MIN + 0x1D8, "PROP_PITCH2_LO");
            evtDefs.Add(KEY_ID_MIN + 0x1D9, "PROP_PITCH2_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1DA, "PROP_PITCH2_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1DB, "PROP_PITCH2_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1DC, "PROP_PITCH2_HI");
            evtDefs.Add(KEY_ID_MIN + 0x1DD, "PROP_PITCH3_LO");
            evtDefs.Add(KEY_ID_MIN + 0x1DE, "PROP_PITCH3_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1DF, "PROP_PITCH3_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1E0, "PROP_PITCH3_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1E1, "PROP_PITCH3_HI");
            evtDefs.Add(KEY_ID_MIN + 0x1E2, "PROP_PITCH4_LO");
            evtDefs.Add(KEY_ID_MIN + 0x1E3, "PROP_PITCH4_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x1E4, "PROP_PITCH4_INCR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x1E5, "PROP_PITCH4_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x1E6, "PROP_PITCH4_HI");
            evtDefs.Add(KEY_ID_MIN + 0x1E7, "MAGNETO_OFF or STARTER_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x1E8, "MAGNETO_RIGHT or STARTER_START");
            evtDefs.Add(KEY_ID_MIN + 0x1E9, "MAGNETO_LEFT or STARTER_GEN");
            evtDefs.Add(KEY_ID_MIN + 0x1EA, "MAGNETO_BOTH");
            evtDefs.Add(KEY_ID_MIN + 0x1EB, "MAGNETO_START");
            evtDefs.Add(KEY_ID_MIN + 0x1EC, "STARTER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1ED, "ANTI_ICE_ON");
            evtDefs.Add(KEY_ID_MIN + 0x1EE, "ANTI_ICE_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x1EF, "ANTI_ICE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1F0, "EGT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x1F1, "EGT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x1F2, "EGT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1F3, "AP_ALT_VAR_SET_METRIC");
            evtDefs.Add(KEY_ID_MIN + 0x1F4, "AP_VS_VAR_SET_ENGLISH");
            evtDefs.Add(KEY_ID_MIN + 0x1F5, "AP_SPD_VAR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1F6, "AP_MACH_VAR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1F7, "ADF_CARD_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1F8, "KOHLSMAN_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1F9, "SIM_RATE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1FA, "HEADING_BUG_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1FB, "TRUE_AIRSPEED_CAL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1FC, "CLOCK_HOURS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1FD, "CLOCK_MINUTES_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1FE, "GYRO_DRIFT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x1FF, "ADF_EXTENDED_SET");
            evtDefs.Add(KEY_ID_MIN + 0x200, "SLEW_SET");
            evtDefs.Add(KEY_ID_MIN + 0x201, "SMOKE_ON");
            evtDefs.Add(KEY_ID_MIN + 0x202, "SMOKE_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x203, "SMOKE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x204, "STROBES_ON");
            evtDefs.Add(KEY_ID_MIN + 0x205, "STROBES_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x206, "STROBES_SET");
            evtDefs.Add(KEY_ID_MIN + 0x207, "PAUSE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x208, "PANEL_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x209, "PANEL_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x20A, "PANEL_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x20B, "LANDING_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x20C, "LANDING_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x20D, "LANDING_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x20E, "SOUND_ON");
            evtDefs.Add(KEY_ID_MIN + 0x20F, "SOUND_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x210, "SPOILERS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x211, "SPOILERS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x212, "SPOILERS_ARM_ON");
            evtDefs.Add(KEY_ID_MIN + 0x213, "SPOILERS_ARM_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x214, "SPOILERS_ARM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x215, "YAW_DAMPER_ON");
            evtDefs.Add(KEY_ID_MIN + 0x216, "YAW_DAMPER_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x217, "YAW_DAMPER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x218, "PITOT_HEAT_ON");
            evtDefs.Add(KEY_ID_MIN + 0x219, "PITOT_HEAT_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x21A, "PITOT_HEAT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x21B, "ZULU_HOURS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x21C, "ZULU_MINUTES_SET");
            evtDefs.Add(KEY_ID_MIN + 0x21D, "ZULU_DAY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x21E, "ZULU_YEAR_SET");
            evtDefs.Add(KEY_ID_MIN + 0x21F, "GEAR_UP");
            evtDefs.Add(KEY_ID_MIN + 0x220, "GEAR_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x221, "EGT1_INC");
            evtDefs.Add(KEY_ID_MIN + 0x222, "EGT1_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x223, "EGT1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x224, "EGT2_INC");
            evtDefs.Add(KEY_ID_MIN + 0x225, "EGT2_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x226, "EGT2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x227, "EGT3_INC");
            evtDefs.Add(KEY_ID_MIN + 0x228, "EGT3_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x229, "EGT3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x22A, "EGT4_INC");
            evtDefs.Add(KEY_ID_MIN + 0x22B, "EGT4_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x22C, "EGT4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x22D, "AP_AIRSPEED_ON");
            evtDefs.Add(KEY_ID_MIN + 0x22E, "AP_AIRSPEED_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x22F, "AP_AIRSPEED_SET");
            evtDefs.Add(KEY_ID_MIN + 0x230, "AP_MACH_ON");
            evtDefs.Add(KEY_ID_MIN + 0x231, "AP_MACH_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x232, "AP_MACH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x233, "AP_VS_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x234, "AP_VS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x235, "AP_VS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x236, "AP_VS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x237, "AP_PANEL_ALTITUDE_ON");
            evtDefs.Add(KEY_ID_MIN + 0x238, "AP_PANEL_ALTITUDE_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x239, "AP_PANEL_ALTITUDE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x23A, "AP_PANEL_HEADING_ON");
            evtDefs.Add(KEY_ID_MIN + 0x23B, "AP_PANEL_HEADING_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x23C, "AP_PANEL_HEADING_SET");
            evtDefs.Add(KEY_ID_MIN + 0x23D, "AP_PANEL_MACH_ON");
            evtDefs.Add(KEY_ID_MIN + 0x23E, "AP_PANEL_MACH_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x23F, "AP_PANEL_MACH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x240, "AP_PANEL_SPEED_ON");
            evtDefs.Add(KEY_ID_MIN + 0x241, "AP_PANEL_SPEED_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x242, "AP_PANEL_SPEED_SET");
            evtDefs.Add(KEY_ID_MIN + 0x243, "AP_PANEL_VS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x244, "AP_PANEL_VS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x245, "AP_PANEL_VS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x246, "SEE_OWN_AC_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x247, "SEE_OWN_AC_ON");
            evtDefs.Add(KEY_ID_MIN + 0x248, "SEE_OWN_AC_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x249, "SEE_OWN_AC_SET");
            evtDefs.Add(KEY_ID_MIN + 0x24A, "ADF_LOWRANGE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x24B, "ADF_HIGHRANGE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x24C, "AP_ALT_VAR_SET_ENGLISH");
            evtDefs.Add(KEY_ID_MIN + 0x24D, "AP_VS_VAR_SET_METRIC");
            evtDefs.Add(KEY_ID_MIN + 0x24E, "MAGNETO1_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x24F, "MAGNETO1_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x250, "MAGNETO2_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x251, "MAGNETO2_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x252, "MAGNETO3_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x253, "MAGNETO3_INCR");
            evtDefs.Add(KEY_ID_MIN + 0x254, "MAGNETO4_DECR");
            evtDefs.Add(KEY_ID_MIN + 0x255, "MAGNETO4_INCR");
            // 0x256 (66134) has no entry. GUNSIGHT_SEL at 0x257 = 599 is 66135.
            evtDefs.Add(KEY_ID_MIN + 0x257, "GUNSIGHT_SEL");
            evtDefs.Add(KEY_ID_MIN + 0x258, "GUNSIGHT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x259, "VIEW_FORWARD_UP");
            evtDefs.Add(KEY_ID_MIN + 0x25A, "VIEW_FORWARD_RIGHT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x25B, "VIEW_RIGHT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x25C, "VIEW_REAR_RIGHT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x25D, "VIEW_REAR_UP");
            evtDefs.Add(KEY_ID_MIN + 0x25E, "VIEW_REAR_LEFT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x25F, "VIEW_LEFT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x260, "VIEW_FORWARD_LEFT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x261, "VIEW_UP");
            evtDefs.Add(KEY_ID_MIN + 0x262, "SKIP_ACTION");
            evtDefs.Add(KEY_ID_MIN + 0x263, "VIEW_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x264, "MAP_ORIENTATION_SET");
            evtDefs.Add(KEY_ID_MIN + 0x265, "WINDOW_TITLES_SET");
            evtDefs.Add(KEY_ID_MIN + 0x266, "TEXT_SCROLL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x267, "VIEW_ALWAYS_PAN_UP");
            evtDefs.Add(KEY_ID_MIN + 0x268, "VIEW_ALWAYS_PAN_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x269, "NEXT_SUB_VIEW");
            evtDefs.Add(KEY_ID_MIN + 0x26A, "PREV_SUB_VIEW");
            // 0x26B (66155) is skipped before FIRE_ALL_GUNS, which is 0x26C = 620, ID 66156.
            evtDefs.Add(KEY_ID_MIN + 0x26C, "FIRE_ALL_GUNS");
            evtDefs.Add(KEY_ID_MIN + 0x26D, "FIRE_PRIMARY_GUNS");
            evtDefs.Add(KEY_ID_MIN + 0x26E, "FIRE_SECONDARY_GUNS");
            // 0x26F to 0x271 (66159 to 66161) are unnamed, so the per-engine cowl flap entries
            // begin at 0x272 = 626, ID 66162.
            evtDefs.Add(KEY_ID_MIN + 0x272, "COWLFLAP1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x273, "COWLFLAP2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x274, "COWLFLAP3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x275, "COWLFLAP4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x276, "VIEW_TRACK_PAN_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x277, "VIEW_PREVIOUS_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x278, "VIEW_CAMERA_SELECT_STARTING");
            // 0x279 (66169) is missing before this entry at 0x27A = 634, ID 66170. 0x27B (66171)
            // is missing right after it.
            evtDefs.Add(KEY_ID_MIN + 0x27A, "TOGGLE_RADAR");
            evtDefs.Add(KEY_ID_MIN + 0x27C, "ATC_MENU_1");
            evtDefs.Add(KEY_ID_MIN + 0x27D, "ATC_MENU_2");
            evtDefs.Add(KEY_ID_MIN + 0x27E, "ATC_MENU_3");
            evtDefs.Add(KEY_ID_MIN + 0x27F, "ATC_MENU_4");
            evtDefs.Add(KEY_ID_MIN + 0x280, "ATC_MENU_5");
            evtDefs.Add(KEY_ID_MIN + 0x281, "ATC_MENU_6");
            evtDefs.Add(KEY_ID_MIN + 0x282, "ATC_MENU_7");
            evtDefs.Add(KEY_ID_MIN + 0x283, "ATC_MENU_8");
            evtDefs.Add(KEY_ID_MIN + 0x284, "ATC_MENU_9");
            evtDefs.Add(KEY_ID_MIN + 0x285, "ATC_MENU_0");
            evtDefs.Add(KEY_ID_MIN + 0x286, "VIEW_AUX_00");
            evtDefs.Add(KEY_ID_MIN + 0x287, "VIEW_AUX_01");
            evtDefs.Add(KEY_ID_MIN + 0x288, "VIEW_AUX_02");
            evtDefs.Add(KEY_ID_MIN + 0x289, "VIEW_AUX_03");
            evtDefs.Add(KEY_ID_MIN + 0x28A, "VIEW_AUX_04");
            evtDefs.Add(KEY_ID_MIN + 0x28B, "VIEW_AUX_05");
            // Seven IDs, 0x28C to 0x292 (66188 to 66194), have no names after VIEW_AUX_05.
            // INVOKE_HELP is 0x293 = 659, so 66195.
            evtDefs.Add(KEY_ID_MIN + 0x293, "INVOKE_HELP");
            evtDefs.Add(KEY_ID_MIN + 0x294, "SELECT_NEXT_TARGET");
            // 0x295 (66197) is skipped between SELECT_NEXT_TARGET (66196) and UNLOCK_TARGET
            // (66198).
            evtDefs.Add(KEY_ID_MIN + 0x296, "UNLOCK_TARGET");
            evtDefs.Add(KEY_ID_MIN + 0x297, "TOGGLE_AIRCRAFT_LABELS");
            evtDefs.Add(KEY_ID_MIN + 0x298, "TOGGLE_DAMAGE_TEXT");
            evtDefs.Add(KEY_ID_MIN + 0x299, "TOGGLE_ENEMY_INDICATOR");
            evtDefs.Add(KEY_ID_MIN + 0x29A, "WAR_EMERGENCY_POWER");
            evtDefs.Add(KEY_ID_MIN + 0x29B, "BAIL_OUT");
            evtDefs.Add(KEY_ID_MIN + 0x29C, "TOGGLE_RADIO");
            evtDefs.Add(KEY_ID_MIN + 0x29D, "KEYBOARD_OVERLAY");
            // 0x29E to 0x2A0 (66206 to 66208) are unnamed before HUD_UNITS, which is 0x2A1 = 673,
            // ID 66209.
            evtDefs.Add(KEY_ID_MIN + 0x2A1, "HUD_UNITS");
            evtDefs.Add(KEY_ID_MIN + 0x2A2, "HUD_COLOR");
            // Twelve IDs, 0x2A3 to 0x2AE (66211 to 66222), fall back to '#' strings. LETTERBOX at
            // 0x2AF = 687 is 66223.
            evtDefs.Add(KEY_ID_MIN + 0x2AF, "LETTERBOX");
            evtDefs.Add(KEY_ID_MIN + 0x2B0, "ENGINE_AUTO_START");
            evtDefs.Add(KEY_ID_MIN + 0x2B1, "THROTTLE_10");
            evtDefs.Add(KEY_ID_MIN + 0x2B2, "THROTTLE_20");
            evtDefs.Add(KEY_ID_MIN + 0x2B3, "THROTTLE_30");
            evtDefs.Add(KEY_ID_MIN + 0x2B4, "THROTTLE_40");
            evtDefs.Add(KEY_ID_MIN + 0x2B5, "THROTTLE_50");
            evtDefs.Add(KEY_ID_MIN + 0x2B6, "THROTTLE_60");
            evtDefs.Add(KEY_ID_MIN + 0x2B7, "THROTTLE_70");
            evtDefs.Add(KEY_ID_MIN + 0x2B8, "THROTTLE_80");
            evtDefs.Add(KEY_ID_MIN + 0x2B9, "THROTTLE_90");
            evtDefs.Add(KEY_ID_MIN + 0x2BA, "FORCE_END");
            // 0x2BB and 0x2BC (66235, 66236) have no entry, so FUEL_PUMP lands at 0x2BD = 701, ID
            // 66237.
            evtDefs.Add(KEY_ID_MIN + 0x2BD, "FUEL_PUMP");
            evtDefs.Add(KEY_ID_MIN + 0x2BE, "ENGINE_PRIMER");
            evtDefs.Add(KEY_ID_MIN + 0x2BF, "TOGGLE_BEACON_LIGHTS");
            evtDefs.Add(KEY_ID_MIN + 0x2C0, "TOGGLE_TAXI_LIGHTS");
            evtDefs.Add(KEY_ID_MIN + 0x2C1, "TOGGLE_MASTER_BATTERY");
            evtDefs.Add(KEY_ID_MIN + 0x2C2, "TOGGLE_MASTER_ALTERNATOR");
            evtDefs.Add(KEY_ID_MIN + 0x2C3, "INC_COWL_FLAPS");
            evtDefs.Add(KEY_ID_MIN + 0x2C4, "DEC_COWL_FLAPS");
            // The run 0x2C5 to 0x2DA, 22 IDs from 66245 to 66266, has no names. OVERLAYMENU
            // resumes the table at 0x2DB = 731, so 66267.
            evtDefs.Add(KEY_ID_MIN + 0x2DB, "OVERLAYMENU");
            evtDefs.Add(KEY_ID_MIN + 0x2DC, "USERINTERRUPT");
            evtDefs.Add(KEY_ID_MIN + 0x2DD, "SELECT_PREV_TARGET");
            evtDefs.Add(KEY_ID_MIN + 0x2DE, "STOP_PRIMARY_GUNS");
            evtDefs.Add(KEY_ID_MIN + 0x2DF, "STOP_SECONDARY_GUNS");
            evtDefs.Add(KEY_ID_MIN + 0x2E0, "STOP_ALL_GUNS");
            evtDefs.Add(KEY_ID_MIN + 0x2E1, "SP_MULTIPLAYER_SCORE_DISPLAY");
            // 0x2E2 and 0x2E3 (66274, 66275) are unlisted before the trim entries, which start
            // here at 0x2E4 = 740, ID 66276.
            evtDefs.Add(KEY_ID_MIN + 0x2E4, "AILERON_TRIM_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x2E5, "AILERON_TRIM_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x2E6, "RUDDER_TRIM_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x2E7, "RUDDER_TRIM_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x2E8, "RADIO_COMMNAV1_TEST_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x2E9, "RADIO_COMMNAV2_TEST_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x2EA, "RADIO_COMM1_AUTOSWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x2EB, "RADIO_NAV1_AUTOSWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x2EC, "RADIO_COMM2_AUTOSWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x2ED, "RADIO_NAV2_AUTOSWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x2EE, "DME_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x2EF, "TOGGLE_PROP_SYNC");
            evtDefs.Add(KEY_ID_MIN + 0x2F0, "TOGGLE_FLIGHT_DIRECTOR");
            evtDefs.Add(KEY_ID_MIN + 0x2F1, "SYNC_FLIGHT_DIRECTOR_PITCH");
            evtDefs.Add(KEY_ID_MIN + 0x2F2, "TOGGLE_ELECTRIC_VACUUM_PUMP");
            evtDefs.Add(KEY_ID_MIN + 0x2F3, "AXIS_PROPELLER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x2F4, "AXIS_MIXTURE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x2F5, "TOGGLE_AVIONICS_MASTER");
            evtDefs.Add(KEY_ID_MIN + 0x2F6, "INC_CONCORDE_NOSE_VISOR");
            evtDefs.Add(KEY_ID_MIN + 0x2F7, "DEC_CONCORDE_NOSE_VISOR");
            evtDefs.Add(KEY_ID_MIN + 0x2F8, "TOGGLE_AFTERBURNER");
            evtDefs.Add(KEY_ID_MIN + 0x2F9, "TOGGLE_ARM_AUTOFEATHER");
            evtDefs.Add(KEY_ID_MIN + 0x2FA, "INC_AUTOBRAKE_CONTROL");
            evtDefs.Add(KEY_ID_MIN + 0x2FB, "DEC_AUTOBRAKE_CONTROL");
            evtDefs.Add(KEY_ID_MIN + 0x2FC, "TOGGLE_STARTER1");
            evtDefs.Add(KEY_ID_MIN + 0x2FD, "TOGGLE_STARTER2");
            evtDefs.Add(KEY_ID_MIN + 0x2FE, "TOGGLE_STARTER3");
            evtDefs.Add(KEY_ID_MIN + 0x2FF, "TOGGLE_STARTER4");
            evtDefs.Add(KEY_ID_MIN + 0x300, "TOGGLE_ALL_STARTERS");
            evtDefs.Add(KEY_ID_MIN + 0x301, "TOGGLE_VACUUM_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x302, "TOGGLE_ELECTRICAL_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x303, "TOGGLE_PITOT_BLOCKAGE");
            evtDefs.Add(KEY_ID_MIN + 0x304, "TOGGLE_STATIC_PORT_BLOCKAGE");
            evtDefs.Add(KEY_ID_MIN + 0x305, "TOGGLE_HYDRAULIC_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x306, "TOGGLE_TOTAL_BRAKE_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x307, "TOGGLE_LEFT_BRAKE_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x308, "TOGGLE_RIGHT_BRAKE_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x309, "TOGGLE_ENGINE1_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x30A, "TOGGLE_ENGINE2_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x30B, "TOGGLE_ENGINE3_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x30C, "TOGGLE_ENGINE4_FAILURE");
            evtDefs.Add(KEY_ID_MIN + 0x30D, "TOGGLE_ALTERNATE_STATIC");
            evtDefs.Add(KEY_ID_MIN + 0x30E, "ATTITUDE_BARS_POSITION_INC");
            evtDefs.Add(KEY_ID_MIN + 0x30F, "ATTITUDE_BARS_POSITION_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x310, "TOGGLE_RAD_INS_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x311, "DECISION_HEIGHT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x312, "DECISION_HEIGHT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x313, "LOW_HIGHT_WARNING_SET");
            evtDefs.Add(KEY_ID_MIN + 0x314, "LOW_HIGHT_WARNING_GAUGE_WILL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x315, "SET_FUEL_TRANSFER_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x316, "SET_FUEL_TRANSFER_AFT");
            evtDefs.Add(KEY_ID_MIN + 0x317, "SET_FUEL_TRANSFER_AUTO");
            evtDefs.Add(KEY_ID_MIN + 0x318, "SET_FUEL_TRANSFER_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x319, "INC_COWL_FLAPS1");
            evtDefs.Add(KEY_ID_MIN + 0x31A, "DEC_COWL_FLAPS1");
            evtDefs.Add(KEY_ID_MIN + 0x31B, "INC_COWL_FLAPS2");
            evtDefs.Add(KEY_ID_MIN + 0x31C, "DEC_COWL_FLAPS2");
            evtDefs.Add(KEY_ID_MIN + 0x31D, "INC_COWL_FLAPS3");
            evtDefs.Add(KEY_ID_MIN + 0x31E, "DEC_COWL_FLAPS3");
            evtDefs.Add(KEY_ID_MIN + 0x31F, "INC_COWL_FLAPS4");
            evtDefs.Add(KEY_ID_MIN + 0x320, "DEC_COWL_FLAPS4");
            evtDefs.Add(KEY_ID_MIN + 0x321, "TOGGLE_STRUCTURAL_DEICE");
            evtDefs.Add(KEY_ID_MIN + 0x322, "TOGGLE_PROPELLER_DEICE");
            evtDefs.Add(KEY_ID_MIN + 0x323, "TOGGLE_ELECT_FUEL_PUMP");
            evtDefs.Add(KEY_ID_MIN + 0x324, "TOGGLE_ELECT_FUEL_PUMP1");
            evtDefs.Add(KEY_ID_MIN + 0x325, "TOGGLE_ELECT_FUEL_PUMP2");
            evtDefs.Add(KEY_ID_MIN + 0x326, "TOGGLE_ELECT_FUEL_PUMP3");
            evtDefs.Add(KEY_ID_MIN + 0x327, "TOGGLE_ELECT_FUEL_PUMP4");
            evtDefs.Add(KEY_ID_MIN + 0x328, "TOGGLE_PRIMER");
            evtDefs.Add(KEY_ID_MIN + 0x329, "TOGGLE_PRIMER1");
            evtDefs.Add(KEY_ID_MIN + 0x32A, "TOGGLE_PRIMER2");
            evtDefs.Add(KEY_ID_MIN + 0x32B, "TOGGLE_PRIMER3");
            evtDefs.Add(KEY_ID_MIN + 0x32C, "TOGGLE_PRIMER4");
            evtDefs.Add(KEY_ID_MIN + 0x32D, "ENGINE_FUELFLOW_BUG_POSITION1");
            evtDefs.Add(KEY_ID_MIN + 0x32E, "ENGINE_FUELFLOW_BUG_POSITION2");
            evtDefs.Add(KEY_ID_MIN + 0x32F, "ENGINE_FUELFLOW_BUG_POSITION3");
            evtDefs.Add(KEY_ID_MIN + 0x330, "ENGINE_FUELFLOW_BUG_POSITION4");
            evtDefs.Add(KEY_ID_MIN + 0x331, "AUTOPILOT_AIRSPEED_HOLD_CURRENT");
            evtDefs.Add(KEY_ID_MIN + 0x332, "AUTOPILOT_AIRSPEED_ACQUIRE");
            evtDefs.Add(KEY_ID_MIN + 0x333, "AUTOPILOT_PANEL_AIRSPEED_SET");
            evtDefs.Add(KEY_ID_MIN + 0x334, "AUTOPILOT_MACH_HOLD_CURRENT");
            evtDefs.Add(KEY_ID_MIN + 0x335, "AUTOPILOT_PANEL_MAX_SPEED");
            evtDefs.Add(KEY_ID_MIN + 0x336, "AUTOPILOT_PANEL_CRUISE_SPEED");
            evtDefs.Add(KEY_ID_MIN + 0x337, "TOGGLE_AFTERBURNER1");
            evtDefs.Add(KEY_ID_MIN + 0x338, "TOGGLE_AFTERBURNER2");
            evtDefs.Add(KEY_ID_MIN + 0x339, "TOGGLE_AFTERBURNER3");
            evtDefs.Add(KEY_ID_MIN + 0x33A, "TOGGLE_AFTERBURNER4");
            evtDefs.Add(KEY_ID_MIN + 0x33B, "TOGGLE_ALTERNATOR1");
            evtDefs.Add(KEY_ID_MIN + 0x33C, "TOGGLE_ALTERNATOR2");
            evtDefs.Add(KEY_ID_MIN + 0x33D, "TOGGLE_ALTERNATOR3");
            evtDefs.Add(KEY_ID_MIN + 0x33E, "TOGGLE_ALTERNATOR4");
            evtDefs.Add(KEY_ID_MIN + 0x33F, "VOR1_OBI_FAST_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x340, "VOR1_OBI_FAST_INC");
            evtDefs.Add(KEY_ID_MIN + 0x341, "VOR2_OBI_FAST_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x342, "VOR2_OBI_FAST_INC");
            evtDefs.Add(KEY_ID_MIN + 0x343, "COM_STBY_RADIO_SET");
            // A two-name string again, returned whole for ID 65536 + 836 = 66372.
            evtDefs.Add(KEY_ID_MIN + 0x344, "COM_STBY_RADIO_SWITCH_TO or COM_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x345, "TOGGLE_ATTITUDE_CAGE");
            evtDefs.Add(KEY_ID_MIN + 0x346, "TOGGLE_MASTER_BATTERY_ALTERNATOR");
            evtDefs.Add(KEY_ID_MIN + 0x347, "TOGGLE_GPS_DRIVES_NAV1");
            evtDefs.Add(KEY_ID_MIN + 0x348, "TOGGLE_LOGO_LIGHTS");
            evtDefs.Add(KEY_ID_MIN + 0x349, "TOGGLE_RECOGNITION_LIGHTS");
            evtDefs.Add(KEY_ID_MIN + 0x34A, "TOGGLE_WING_LIGHTS");
            evtDefs.Add(KEY_ID_MIN + 0x34B, "TOGGLE_NAV_LIGHTS");
            evtDefs.Add(KEY_ID_MIN + 0x34C, "HELI_BEEP_INCREASE");
            evtDefs.Add(KEY_ID_MIN + 0x34D, "HELI_BEEP_DECREASE");
            evtDefs.Add(KEY_ID_MIN + 0x34E, "AXIS_SPOILER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x34F, "CONCORDE_NOSE_VISOR_FULL_EXT");
            evtDefs.Add(KEY_ID_MIN + 0x350, "CONCORDE_NOSE_VISOR_FULL_RET");
            evtDefs.Add(KEY_ID_MIN + 0x351, "LOD_ZOOM_IN");
            evtDefs.Add(KEY_ID_MIN + 0x352, "LOD_ZOOM_OUT");
            evtDefs.Add(KEY_ID_MIN + 0x353, "AXIS_LEFT_BRAKE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x354, "AXIS_RIGHT_BRAKE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x355, "TOGGLE_AIRCRAFT_EXIT");
            evtDefs.Add(KEY_ID_MIN + 0x356, "TOGGLE_WING_FOLD");
            evtDefs.Add(KEY_ID_MIN + 0x357, "TOGGLE_TAIL_HOOK_HANDLE");
            evtDefs.Add(KEY_ID_MIN + 0x358, "RELEASE_DROP_TANK_ALL");
            evtDefs.Add(KEY_ID_MIN + 0x359, "RELEASE_DROP_TANK_1");
            evtDefs.Add(KEY_ID_MIN + 0x35A, "RELEASE_DROP_TANK_2");
            // 0x35B to 0x35E (66395 to 66398) have no names after RELEASE_DROP_TANK_2. MAGNETO_SET
            // is 0x35F = 863, so 66399.
            evtDefs.Add(KEY_ID_MIN + 0x35F, "MAGNETO_SET");
            evtDefs.Add(KEY_ID_MIN + 0x360, "MAGNETO1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x361, "MAGNETO2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x362, "MAGNETO3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x363, "MAGNETO4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x364, "PANEL_HUD_NEXT");
            evtDefs.Add(KEY_ID_MIN + 0x365, "TOOLTIP_UNITS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x366, "TOOLTIP_UNITS_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x367, "PANEL_HUD_PREVIOUS");
            // 0x368 to 0x36C (66408 to 66412) are absent. VIEW_SNAP_PANEL is 0x36D = 877, ID
            // 66413.
            evtDefs.Add(KEY_ID_MIN + 0x36D, "VIEW_SNAP_PANEL");
            evtDefs.Add(KEY_ID_MIN + 0x36E, "VIEW_SNAP_PANEL_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x36F, "PAN_RESET_COCKPIT");
            evtDefs.Add(KEY_ID_MIN + 0x370, "PAN_VIEW");
            evtDefs.Add(KEY_ID_MIN + 0x371, "SNAP_VIEW");
            // 0x372 and 0x373 (66418, 66419) are skipped, so AXIS_THROTTLE1_SET is 0x374 = 884, ID
            // 66420.
            evtDefs.Add(KEY_ID_MIN + 0x374, "AXIS_THROTTLE1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x375, "AXIS_PROPELLER1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x376, "AXIS_MIXTURE1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x377, "AXIS_THROTTLE2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x378, "AXIS_PROPELLER2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x379, "AXIS_MIXTURE2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x37A, "AXIS_THROTTLE3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x37B, "AXIS_PROPELLER3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x37C, "AXIS_MIXTURE3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x37D, "AXIS_THROTTLE4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x37E, "AXIS_PROPELLER4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x37F, "AXIS_MIXTURE4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x380, "FLIGHT_MAP");
            evtDefs.Add(KEY_ID_MIN + 0x381, "LABEL_COLOR_CYCLE");
            evtDefs.Add(KEY_ID_MIN + 0x382, "COM_RADIO_FRACT_DEC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x383, "COM_RADIO_FRACT_INC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x384, "COM2_RADIO_WHOLE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x385, "COM2_RADIO_WHOLE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x386, "COM2_RADIO_FRACT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x387, "COM2_RADIO_FRACT_DEC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x388, "COM2_RADIO_FRACT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x389, "COM2_RADIO_FRACT_INC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x38A, "COM2_RADIO_SET");
            evtDefs.Add(KEY_ID_MIN + 0x38B, "COM2_STBY_RADIO_SET");
            evtDefs.Add(KEY_ID_MIN + 0x38C, "COM2_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x38D, "NAV1_RADIO_FRACT_DEC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x38E, "NAV1_RADIO_FRACT_INC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x38F, "NAV1_STBY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x390, "NAV1_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x391, "NAV2_RADIO_FRACT_DEC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x392, "NAV2_RADIO_FRACT_INC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x393, "NAV2_STBY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x394, "NAV2_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x395, "ADF1_RADIO_TENTHS_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x396, "ADF1_RADIO_TENTHS_INC");
            evtDefs.Add(KEY_ID_MIN + 0x397, "XPNDR_1000_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x398, "XPNDR_100_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x399, "XPNDR_10_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x39A, "XPNDR_1_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x39B, "XPNDR_DEC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x39C, "XPNDR_INC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x39D, "ADF_FRACT_DEC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x39E, "ADF_FRACT_INC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x39F, "COM1_TRANSMIT_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x3A0, "COM2_TRANSMIT_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x3A1, "COM_RECEIVE_ALL_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x3A2, "COM_RECEIVE_ALL_SET");
            // Ten IDs, 0x3A3 to 0x3AC (66467 to 66476), are unnamed between COM_RECEIVE_ALL_SET
            // and this entry at 0x3AD = 941, ID 66477.
            evtDefs.Add(KEY_ID_MIN + 0x3AD, "MARKER_SOUND_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x3AE, "MARKER_SOUND_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3AF, "ADF_COMPLETE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3B0, "ADF_OUTSIDE_SOURCE");
            evtDefs.Add(KEY_ID_MIN + 0x3B1, "ADF_NEEDLE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3B2, "TOGGLE_WATER_RUDDER");
            evtDefs.Add(KEY_ID_MIN + 0x3B3, "PUSHBACK_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3B4, "ANTI_ICE_TOGGLE_ENG1");
            evtDefs.Add(KEY_ID_MIN + 0x3B5, "ANTI_ICE_TOGGLE_ENG2");
            evtDefs.Add(KEY_ID_MIN + 0x3B6, "ANTI_ICE_TOGGLE_ENG3");
            evtDefs.Add(KEY_ID_MIN + 0x3B7, "ANTI_ICE_TOGGLE_ENG4");
            evtDefs.Add(KEY_ID_MIN + 0x3B8, "ANTI_ICE_SET_ENG1");
            evtDefs.Add(KEY_ID_MIN + 0x3B9, "ANTI_ICE_SET_ENG2");
            evtDefs.Add(KEY_ID_MIN + 0x3BA, "ANTI_ICE_SET_ENG3");
            evtDefs.Add(KEY_ID_MIN + 0x3BB, "ANTI_ICE_SET_ENG4");
            evtDefs.Add(KEY_ID_MIN + 0x3BC, "RELOAD_PANELS");
            evtDefs.Add(KEY_ID_MIN + 0x3BD, "TOGGLE_FUEL_VALVE_ALL");
            evtDefs.Add(KEY_ID_MIN + 0x3BE, "TOGGLE_FUEL_VALVE_ENG1");
            evtDefs.Add(KEY_ID_MIN + 0x3BF, "TOGGLE_FUEL_VALVE_ENG2");
            evtDefs.Add(KEY_ID_MIN + 0x3C0, "TOGGLE_FUEL_VALVE_ENG3");
            evtDefs.Add(KEY_ID_MIN + 0x3C1, "TOGGLE_FUEL_VALVE_ENG4");
            evtDefs.Add(KEY_ID_MIN + 0x3C2, "TUG_HEADING");
            evtDefs.Add(KEY_ID_MIN + 0x3C3, "TUG_SPEED");
            evtDefs.Add(KEY_ID_MIN + 0x3C4, "CHASE_VIEW_NEXT");
            evtDefs.Add(KEY_ID_MIN + 0x3C5, "CHASE_VIEW_PREV");
            evtDefs.Add(KEY_ID_MIN + 0x3C6, "AP_NAV_SELECT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3C7, "AXIS_PAN_PITCH");
            evtDefs.Add(KEY_ID_MIN + 0x3C8, "AXIS_PAN_HEADING");
            evtDefs.Add(KEY_ID_MIN + 0x3C9, "AXIS_PAN_TILT");
            evtDefs.Add(KEY_ID_MIN + 0x3CA, "PANEL_ID_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x3CB, "PANEL_ID_OPEN");
            evtDefs.Add(KEY_ID_MIN + 0x3CC, "PANEL_ID_CLOSE");
            evtDefs.Add(KEY_ID_MIN + 0x3CD, "HEADING_BUG_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x3CE, "ALTITUDE_BUG_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x3CF, "VSI_BUG_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x3D0, "CONTROL_RELOAD_USER_AIRCRAFT");
            evtDefs.Add(KEY_ID_MIN + 0x3D1, "ATC_MENU_OPEN");
            evtDefs.Add(KEY_ID_MIN + 0x3D2, "ATC_MENU_CLOSE");
            evtDefs.Add(KEY_ID_MIN + 0x3D3, "CHASE_VIEW_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x3D4, "FUEL_SELECTOR_2_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x3D5, "FUEL_SELECTOR_2_ALL");
            evtDefs.Add(KEY_ID_MIN + 0x3D6, "FUEL_SELECTOR_2_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x3D7, "FUEL_SELECTOR_2_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x3D8, "FUEL_SELECTOR_2_LEFT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x3D9, "FUEL_SELECTOR_2_RIGHT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x3DA, "FUEL_SELECTOR_2_CENTER");
            evtDefs.Add(KEY_ID_MIN + 0x3DB, "FUEL_SELECTOR_2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3DC, "EYEPOINT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x3DD, "EYEPOINT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x3DE, "EYEPOINT_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x3DF, "EYEPOINT_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x3E0, "EYEPOINT_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x3E1, "EYEPOINT_BACK");
            evtDefs.Add(KEY_ID_MIN + 0x3E2, "EYEPOINT_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x3E3, "ENGINE_AUTO_SHUTDOWN");
            evtDefs.Add(KEY_ID_MIN + 0x3E4, "AIRSPEED_BUG_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x3E5, "TUG_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x3E6, "AXIS_FLAPS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3E7, "TOGGLE_MASTER_IGNITION_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x3E8, "TOGGLE_FEATHER_SWITCHES");
            evtDefs.Add(KEY_ID_MIN + 0x3E9, "TOGGLE_FEATHER_SWITCH_1");
            evtDefs.Add(KEY_ID_MIN + 0x3EA, "TOGGLE_FEATHER_SWITCH_2");
            evtDefs.Add(KEY_ID_MIN + 0x3EB, "TOGGLE_FEATHER_SWITCH_3");
            evtDefs.Add(KEY_ID_MIN + 0x3EC, "TOGGLE_FEATHER_SWITCH_4");
            evtDefs.Add(KEY_ID_MIN + 0x3ED, "TOGGLE_TAILWHEEL_LOCK");
            evtDefs.Add(KEY_ID_MIN + 0x3EE, "ADF_WHOLE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x3EF, "ADF_WHOLE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x3F0, "ADF2_100_INC");
            evtDefs.Add(KEY_ID_MIN + 0x3F1, "ADF2_10_INC");
            evtDefs.Add(KEY_ID_MIN + 0x3F2, "ADF2_1_INC");
            evtDefs.Add(KEY_ID_MIN + 0x3F3, "ADF2_RADIO_TENTHS_INC");
            evtDefs.Add(KEY_ID_MIN + 0x3F4, "ADF2_100_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x3F5, "ADF2_10_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x3F6, "ADF2_1_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x3F7, "ADF2_RADIO_TENTHS_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x3F8, "ADF2_WHOLE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x3F9, "ADF2_WHOLE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x3FA, "ADF2_FRACT_INC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x3FB, "ADF2_FRACT_DEC_CARRY");
            evtDefs.Add(KEY_ID_MIN + 0x3FC, "ADF2_COMPLETE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x3FD, "RADIO_ADF2_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x3FE, "RADIO_ADF2_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x3FF, "RADIO_ADF2_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x400, "RADIO_ADF2_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x401, "FUEL_SELECTOR_3_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x402, "FUEL_SELECTOR_3_ALL");
            evtDefs.Add(KEY_ID_MIN + 0x403, "FUEL_SELECTOR_3_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x404, "FUEL_SELECTOR_3_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x405, "FUEL_SELECTOR_3_LEFT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x406, "FUEL_SELECTOR_3_RIGHT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x407, "FUEL_SELECTOR_3_CENTER");
            evtDefs.Add(KEY_ID_MIN + 0x408, "FUEL_SELECTOR_3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x409, "FUEL_SELECTOR_4_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x40A, "FUEL_SELECTOR_4_ALL");
            evtDefs.Add(KEY_ID_MIN + 0x40B, "FUEL_SELECTOR_4_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x40C, "FUEL_SELECTOR_4_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x40D, "FUEL_SELECTOR_4_LEFT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x40E, "FUEL_SELECTOR_4_RIGHT_AUX");
            evtDefs.Add(KEY_ID_MIN + 0x40F, "FUEL_SELECTOR_4_CENTER");
            evtDefs.Add(KEY_ID_MIN + 0x410, "FUEL_SELECTOR_4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x411, "INDUCTOR_COMPASS_REF_INC");
            evtDefs.Add(KEY_ID_MIN + 0x412, "INDUCTOR_COMPASS_REF_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x413, "TOGGLE_CABIN_LIGHTS");
            evtDefs.Add(KEY_ID_MIN + 0x414, "RESET_G_FORCE_INDICATOR");
            evtDefs.Add(KEY_ID_MIN + 0x415, "RESET_MAX_RPM_INDICATOR");
            evtDefs.Add(KEY_ID_MIN + 0x416, "MANUAL_FUEL_TRANSFER");
            evtDefs.Add(KEY_ID_MIN + 0x417, "AP_PITCH_REF_INC_UP");
            evtDefs.Add(KEY_ID_MIN + 0x418, "AP_PITCH_REF_INC_DN");
            evtDefs.Add(KEY_ID_MIN + 0x419, "AP_PITCH_REF_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x41A, "SIM_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x41B, "ROTOR_BRAKE");
            evtDefs.Add(KEY_ID_MIN + 0x41C, "ROTOR_CLUTCH_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x41D, "ROTOR_CLUTCH_SWITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x41E, "ROTOR_GOV_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x41F, "ROTOR_GOV_SWITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x420, "ROTOR_LATERAL_TRIM_INC");
            evtDefs.Add(KEY_ID_MIN + 0x421, "ROTOR_LATERAL_TRIM_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x422, "ROTOR_LATERAL_TRIM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x423, "CROSS_FEED_OPEN");
            evtDefs.Add(KEY_ID_MIN + 0x424, "CROSS_FEED_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x425, "VIRTUAL_COPILOT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x426, "VIRTUAL_COPILOT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x427, "VIRTUAL_COPILOT_ACTION");
            evtDefs.Add(KEY_ID_MIN + 0x428, "MIXTURE_SET_BEST");
            evtDefs.Add(KEY_ID_MIN + 0x429, "ADD_FUEL_QUANTITY");
            evtDefs.Add(KEY_ID_MIN + 0x42A, "GPS_POWER_BUTTON");
            // 0x42B (66603) is missing after GPS_POWER_BUTTON, so GPS_NEAREST_BUTTON is 0x42C =
            // 1068, ID 66604.
            evtDefs.Add(KEY_ID_MIN + 0x42C, "GPS_NEAREST_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x42D, "GPS_OBS_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x42E, "GPS_MSG_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x42F, "GPS_MSG_BUTTON_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x430, "GPS_MSG_BUTTON_UP");
            evtDefs.Add(KEY_ID_MIN + 0x431, "GPS_FLIGHTPLAN_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x432, "GPS_VNAV_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x433, "GPS_TERRAIN_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x434, "GPS_PROCEDURE_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x435, "GPS_SETUP_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x436, "GPS_ACTIVATE_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x437, "GPS_ZOOMIN_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x438, "GPS_ZOOMOUT_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x439, "GPS_DIRECTTO_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x43A, "GPS_MENU_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x43B, "GPS_CLEAR_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x43C, "GPS_CLEAR_ALL_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x43D, "GPS_CLEAR_BUTTON_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x43E, "GPS_CLEAR_BUTTON_UP");
            evtDefs.Add(KEY_ID_MIN + 0x43F, "GPS_ENTER_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x440, "GPS_CURSOR_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x441, "GPS_GROUP_KNOB_INC");
            evtDefs.Add(KEY_ID_MIN + 0x442, "GPS_GROUP_KNOB_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x443, "GPS_PAGE_KNOB_INC");
            evtDefs.Add(KEY_ID_MIN + 0x444, "GPS_PAGE_KNOB_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x445, "GPS_BUTTON1");
            evtDefs.Add(KEY_ID_MIN + 0x446, "GPS_BUTTON2");
            evtDefs.Add(KEY_ID_MIN + 0x447, "GPS_BUTTON3");
            evtDefs.Add(KEY_ID_MIN + 0x448, "GPS_BUTTON4");
            evtDefs.Add(KEY_ID_MIN + 0x449, "GPS_BUTTON5");
            evtDefs.Add(KEY_ID_MIN + 0x44A, "THROTTLE_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x44B, "THROTTLE1_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x44C, "THROTTLE2_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x44D, "THROTTLE3_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x44E, "THROTTLE4_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x44F, "PROP_PITCH_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x450, "PROP_PITCH1_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x451, "PROP_PITCH2_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x452, "PROP_PITCH3_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x453, "PROP_PITCH4_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x454, "MIXTURE_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x455, "MIXTURE1_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x456, "MIXTURE2_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x457, "MIXTURE3_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x458, "MIXTURE4_DECR_SMALL");
            evtDefs.Add(KEY_ID_MIN + 0x459, "REPAIR_AND_REFUEL");
            evtDefs.Add(KEY_ID_MIN + 0x45A, "DME_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x45B, "FUEL_DUMP_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x45C, "HORN_TRIGGER");
            evtDefs.Add(KEY_ID_MIN + 0x45D, "VIEW_COCKPIT_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x45E, "VIEW_VIRTUAL_COCKPIT_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x45F, "ADVENTURE_ACTION");
            // 0x460 (66656) has no entry. REQUEST_FUEL is 0x461 = 1121, or 66657.
            evtDefs.Add(KEY_ID_MIN + 0x461, "REQUEST_FUEL");
            evtDefs.Add(KEY_ID_MIN + 0x462, "RELEASE_DROPPABLE_OBJECTS");
            evtDefs.Add(KEY_ID_MIN + 0x463, "VIEW_PANEL_ALPHA_SET");
            evtDefs.Add(KEY_ID_MIN + 0x464, "VIEW_PANEL_ALPHA_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x465, "VIEW_PANEL_ALPHA_INC");
            evtDefs.Add(KEY_ID_MIN + 0x466, "VIEW_PANEL_ALPHA_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x467, "VIEW_LINKING_SET");
            evtDefs.Add(KEY_ID_MIN + 0x468, "VIEW_LINKING_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x469, "RADIO_SELECTED_DME_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x46A, "RADIO_SELECTED_DME_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x46B, "RADIO_SELECTED_DME_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x46C, "RADIO_SELECTED_DME_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x46D, "FUEL_SELECTOR_LEFT_MAIN");
            evtDefs.Add(KEY_ID_MIN + 0x46E, "FUEL_SELECTOR_2_LEFT_MAIN");
            evtDefs.Add(KEY_ID_MIN + 0x46F, "FUEL_SELECTOR_3_LEFT_MAIN");
            evtDefs.Add(KEY_ID_MIN + 0x470, "FUEL_SELECTOR_4_LEFT_MAIN");
            evtDefs.Add(KEY_ID_MIN + 0x471, "FUEL_SELECTOR_RIGHT_MAIN");
            evtDefs.Add(KEY_ID_MIN + 0x472, "FUEL_SELECTOR_2_RIGHT_MAIN");
            evtDefs.Add(KEY_ID_MIN + 0x473, "FUEL_SELECTOR_3_RIGHT_MAIN");
            evtDefs.Add(KEY_ID_MIN + 0x474, "FUEL_SELECTOR_4_RIGHT_MAIN");
            // Six IDs, 0x475 to 0x47A (66677 to 66682), fall back to '#'. GAUGE_KEYSTROKE is 0x47B
            // = 1147, ID 66683.
            evtDefs.Add(KEY_ID_MIN + 0x47B, "GAUGE_KEYSTROKE");
            evtDefs.Add(KEY_ID_MIN + 0x47C, "MULTIPLAYER_VOICE_CAPTURE_START");
            evtDefs.Add(KEY_ID_MIN + 0x47D, "MULTIPLAYER_VOICE_CAPTURE_STOP");
            evtDefs.Add(KEY_ID_MIN + 0x47E, "SIMUI_WINDOW_HIDESHOW");
            evtDefs.Add(KEY_ID_MIN + 0x47F, "TOGGLE_VARIOMETER_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x480, "TOGGLE_TURN_INDICATOR_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x481, "WINDOW_TITLES_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x482, "AXIS_INDICATOR_CYCLE");
            evtDefs.Add(KEY_ID_MIN + 0x483, "MAP_ORIENTATION_CYCLE");
            evtDefs.Add(KEY_ID_MIN + 0x484, "POINT_OF_INTEREST_TOGGLE_POINTER");
            evtDefs.Add(KEY_ID_MIN + 0x485, "POINT_OF_INTEREST_CYCLE_PREVIOUS");
            evtDefs.Add(KEY_ID_MIN + 0x486, "POINT_OF_INTEREST_CYCLE_NEXT");
            evtDefs.Add(KEY_ID_MIN + 0x487, "TOGGLE_JETWAY");
            evtDefs.Add(KEY_ID_MIN + 0x488, "RETRACT_FLOAT_SWITCH_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x489, "RETRACT_FLOAT_SWITCH_INC");
            evtDefs.Add(KEY_ID_MIN + 0x48A, "TOGGLE_WATER_BALLAST_VALVE");
            evtDefs.Add(KEY_ID_MIN + 0x48B, "VIEW_CHASE_DISTANCE_ADD");
            evtDefs.Add(KEY_ID_MIN + 0x48C, "VIEW_CHASE_DISTANCE_SUB");
            evtDefs.Add(KEY_ID_MIN + 0x48D, "AVIONICS_MASTER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x48E, "EXTERNAL_SYSTEM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x48F, "EXTERNAL_SYSTEM_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x490, "APU_STARTER");
            evtDefs.Add(KEY_ID_MIN + 0x491, "APU_OFF_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x492, "APU_GENERATOR_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x493, "APU_GENERATOR_SWITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x494, "EXTINGUISH_ENGINE_FIRE");
            evtDefs.Add(KEY_ID_MIN + 0x495, "AP_MAX_BANK_INC");
            evtDefs.Add(KEY_ID_MIN + 0x496, "AP_MAX_BANK_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x497, "AP_N1_HOLD");
            evtDefs.Add(KEY_ID_MIN + 0x498, "HYDRAULIC_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x499, "DECISION_ALTITUDE_MSL_INC");
            evtDefs.Add(KEY_ID_MIN + 0x49A, "DECISION_ALTITUDE_MSL_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x49B, "BLEED_AIR_SOURCE_CONTROL_INC");
            evtDefs.Add(KEY_ID_MIN + 0x49C, "BLEED_AIR_SOURCE_CONTROL_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x49D, "TURBINE_IGNITION_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x49E, "CABIN_NO_SMOKING_ALERT_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x49F, "CABIN_SEATBELTS_ALERT_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4A0, "ANTISKID_BRAKES_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4A1, "GPWS_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4A2, "VIDEO_RECORD_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4A3, "SET_AUTOBRAKE_CONTROL");
            evtDefs.Add(KEY_ID_MIN + 0x4A4, "TOGGLE_AIRPORT_NAME_DISPLAY");
            evtDefs.Add(KEY_ID_MIN + 0x4A5, "TOGGLE_MASTER_STARTER_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x4A6, "GEAR_EMERGENCY_HANDLE_TOGGLE");
            // 0x4A7 to 0x4AA (66727 to 66730) are unnamed before AILERON_TRIM_SET, which is 0x4AB
            // = 1195, ID 66731.
            evtDefs.Add(KEY_ID_MIN + 0x4AB, "AILERON_TRIM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x4AC, "RUDDER_TRIM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x4AD, "CAPTURE_SCREENSHOT");
            evtDefs.Add(KEY_ID_MIN + 0x4AE, "MOUSE_LOOK_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4AF, "MULTIPLAYER_BROADCAST_VOICE_CAPTURE_START");
            evtDefs.Add(KEY_ID_MIN + 0x4B0, "MULTIPLAYER_BROADCAST_VOICE_CAPTURE_STOP");
            evtDefs.Add(KEY_ID_MIN + 0x4B1, "FLY_BY_WIRE_ELAC_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4B2, "FLY_BY_WIRE_FAC_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4B3, "FLY_BY_WIRE_SEC_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x4B4, "MANUAL_FUEL_PRESSURE_PUMP");
            evtDefs.Add(KEY_ID_MIN + 0x4B5, "ADF1_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x4B6, "ADF2_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x4B7, "YAXIS_INVERT_TOGGLE");
            // 0x4B8 and 0x4B9 (66744, 66745) are skipped. This entry is 0x4BA = 1210, ID 66746.
            evtDefs.Add(KEY_ID_MIN + 0x4BA, "LOW_HEIGHT_WARNING_SET");
            evtDefs.Add(KEY_ID_MIN + 0x4BB, "LOW_HEIGHT_WARNING_GAUGE_WILL_SET");
            // The first block of 25 consecutive entries runs from 0x4BC (66748) to 0x4D4 (66772)
            // without a hole.
            evtDefs.Add(KEY_ID_MIN + 0x4BC, "G1000_PFD_ZOOMIN_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4BD, "G1000_PFD_ZOOMOUT_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4BE, "G1000_PFD_DIRECTTO_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4BF, "G1000_PFD_MENU_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4C0, "G1000_PFD_FLIGHTPLAN_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4C1, "G1000_PFD_PROCEDURE_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4C2, "G1000_PFD_CLEAR_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4C3, "G1000_PFD_ENTER_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4C4, "G1000_PFD_CURSOR_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4C5, "G1000_PFD_GROUP_KNOB_INC");
            evtDefs.Add(KEY_ID_MIN + 0x4C6, "G1000_PFD_GROUP_KNOB_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x4C7, "G1000_PFD_PAGE_KNOB_INC");
            evtDefs.Add(KEY_ID_MIN + 0x4C8, "G1000_PFD_PAGE_KNOB_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x4C9, "G1000_PFD_SOFTKEY1");
            evtDefs.Add(KEY_ID_MIN + 0x4CA, "G1000_PFD_SOFTKEY2");
            evtDefs.Add(KEY_ID_MIN + 0x4CB, "G1000_PFD_SOFTKEY3");
            evtDefs.Add(KEY_ID_MIN + 0x4CC, "G1000_PFD_SOFTKEY4");
            evtDefs.Add(KEY_ID_MIN + 0x4CD, "G1000_PFD_SOFTKEY5");
            evtDefs.Add(KEY_ID_MIN + 0x4CE, "G1000_PFD_SOFTKEY6");
            evtDefs.Add(KEY_ID_MIN + 0x4CF, "G1000_PFD_SOFTKEY7");
            evtDefs.Add(KEY_ID_MIN + 0x4D0, "G1000_PFD_SOFTKEY8");
            evtDefs.Add(KEY_ID_MIN + 0x4D1, "G1000_PFD_SOFTKEY9");
            evtDefs.Add(KEY_ID_MIN + 0x4D2, "G1000_PFD_SOFTKEY10");
            evtDefs.Add(KEY_ID_MIN + 0x4D3, "G1000_PFD_SOFTKEY11");
            evtDefs.Add(KEY_ID_MIN + 0x4D4, "G1000_PFD_SOFTKEY12");
            // 0x4D5 to 0x4D7 (66773 to 66775) separate the two blocks. This second block starts at
            // 0x4D8 = 1240, ID 66776, and runs without a hole to 0x4F0 (66800).
            evtDefs.Add(KEY_ID_MIN + 0x4D8, "G1000_MFD_ZOOMIN_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4D9, "G1000_MFD_ZOOMOUT_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4DA, "G1000_MFD_DIRECTTO_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4DB, "G1000_MFD_MENU_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4DC, "G1000_MFD_FLIGHTPLAN_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4DD, "G1000_MFD_PROCEDURE_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4DE, "G1000_MFD_CLEAR_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4DF, "G1000_MFD_ENTER_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4E0, "G1000_MFD_CURSOR_BUTTON");
            evtDefs.Add(KEY_ID_MIN + 0x4E1, "G1000_MFD_GROUP_KNOB_INC");
            evtDefs.Add(KEY_ID_MIN + 0x4E2, "G1000_MFD_GROUP_KNOB_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x4E3, "G1000_MFD_PAGE_KNOB_INC");
            evtDefs.Add(KEY_ID_MIN + 0x4E4, "G1000_MFD_PAGE_KNOB_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x4E5, "G1000_MFD_SOFTKEY1");
            evtDefs.Add(KEY_ID_MIN + 0x4E6, "G1000_MFD_SOFTKEY2");
            evtDefs.Add(KEY_ID_MIN + 0x4E7, "G1000_MFD_SOFTKEY3");
            evtDefs.Add(KEY_ID_MIN + 0x4E8, "G1000_MFD_SOFTKEY4");
            evtDefs.Add(KEY_ID_MIN + 0x4E9, "G1000_MFD_SOFTKEY5");
            evtDefs.Add(KEY_ID_MIN + 0x4EA, "G1000_MFD_SOFTKEY6");
            evtDefs.Add(KEY_ID_MIN + 0x4EB, "G1000_MFD_SOFTKEY7");
            evtDefs.Add(KEY_ID_MIN + 0x4EC, "G1000_MFD_SOFTKEY8");
            evtDefs.Add(KEY_ID_MIN + 0x4ED, "G1000_MFD_SOFTKEY9");
            evtDefs.Add(KEY_ID_MIN + 0x4EE, "G1000_MFD_SOFTKEY10");
            evtDefs.Add(KEY_ID_MIN + 0x4EF, "G1000_MFD_SOFTKEY11");
            evtDefs.Add(KEY_ID_MIN + 0x4F0, "G1000_MFD_SOFTKEY12");
            // 0x4F1 to 0x4F5 (66801 to 66805) are unlisted. TOW_PLANE_RELEASE is 0x4F6 = 1270, ID
            // 66806.
            evtDefs.Add(KEY_ID_MIN + 0x4F6, "TOW_PLANE_RELEASE");
            evtDefs.Add(KEY_ID_MIN + 0x4F7, "REQUEST_TOW_PLANE");
            // 0x4F8 to 0x4FF, eight IDs from 66808 to 66815, have no names. STEERING_INC is 0x500
            // = 1280, ID 66816.
            evtDefs.Add(KEY_ID_MIN + 0x500, "STEERING_INC");
            evtDefs.Add(KEY_ID_MIN + 0x501, "STEERING_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x502, "STEERING_SET");
            // Seven IDs, 0x503 to 0x509 (66819 to 66825), are absent. APU_EXTINGUISH_FIRE is 0x50A
            // = 1290, ID 66826.
            evtDefs.Add(KEY_ID_MIN + 0x50A, "APU_EXTINGUISH_FIRE");
            evtDefs.Add(KEY_ID_MIN + 0x50B, "FREEZE_ATTITUDE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x50C, "FREEZE_ATTITUDE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x50D, "FREEZE_LATITUDE_LONGITUDE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x50E, "FREEZE_LATITUDE_LONGITUDE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x50F, "FREEZE_LATITUDE_LONGITUE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x510, "FREEZE_LATITUDE_LONGITUE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x511, "FREEZE_ALTITUDE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x512, "FREEZE_ALTITUDE_SET");
            // 0x513 (66835) is skipped after FREEZE_ALTITUDE_SET at 66834. This entry is 0x514 =
            // 1300, ID 66836.
            evtDefs.Add(KEY_ID_MIN + 0x514, "PRESSURIZATION_PRESSURE_ALT_INC");
            evtDefs.Add(KEY_ID_MIN + 0x515, "PRESSURIZATION_PRESSURE_ALT_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x516, "PRESSURIZATION_CLIMB_RATE_INC");
            evtDefs.Add(KEY_ID_MIN + 0x517, "PRESSURIZATION_CLIMB_RATE_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x518, "PRESSURIZATION_CLIMB_RATE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x519, "PRESSURIZATION_PRESSURE_DUMP_SWITCH");
            // 0x51A to 0x51D (66842 to 66845) have no entries. BAROMETRIC_STD_PRESSURE is 0x51E =
            // 1310, ID 66846.
            evtDefs.Add(KEY_ID_MIN + 0x51E, "BAROMETRIC_STD_PRESSURE");
            evtDefs.Add(KEY_ID_MIN + 0x51F, "MULTIPLAYER_PAUSE_SESSION");
            // 0x520 to 0x522 (66848 to 66850) are unnamed before this block, which starts at 0x523
            // = 1315, ID 66851. The _0 entry sits after _9 at 0x52C, so the digit in a name does
            // not follow offset order.
            evtDefs.Add(KEY_ID_MIN + 0x523, "VIEW_CAMERA_SELECT_1");
            evtDefs.Add(KEY_ID_MIN + 0x524, "VIEW_CAMERA_SELECT_2");
            evtDefs.Add(KEY_ID_MIN + 0x525, "VIEW_CAMERA_SELECT_3");
            evtDefs.Add(KEY_ID_MIN + 0x526, "VIEW_CAMERA_SELECT_4");
            evtDefs.Add(KEY_ID_MIN + 0x527, "VIEW_CAMERA_SELECT_5");
            evtDefs.Add(KEY_ID_MIN + 0x528, "VIEW_CAMERA_SELECT_6");
            evtDefs.Add(KEY_ID_MIN + 0x529, "VIEW_CAMERA_SELECT_7");
            evtDefs.Add(KEY_ID_MIN + 0x52A, "VIEW_CAMERA_SELECT_8");
            evtDefs.Add(KEY_ID_MIN + 0x52B, "VIEW_CAMERA_SELECT_9");
            evtDefs.Add(KEY_ID_MIN + 0x52C, "VIEW_CAMERA_SELECT_0");
            evtDefs.Add(KEY_ID_MIN + 0x52D, "SLING_PICKUP_RELEASE");
            evtDefs.Add(KEY_ID_MIN + 0x52E, "HOIST_SWITCH_EXTEND");
            evtDefs.Add(KEY_ID_MIN + 0x52F, "HOIST_SWITCH_RETRACT");
            evtDefs.Add(KEY_ID_MIN + 0x530, "HOIST_SWITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x531, "HOIST_SWITCH_SELECT");
            evtDefs.Add(KEY_ID_MIN + 0x532, "HOIST_DEPLOY_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x533, "HOIST_DEPLOY_SET");
            // 0x534 to 0x536 (66868 to 66870) are absent before this entry at 0x537 = 1335, ID
            // 66871.
            evtDefs.Add(KEY_ID_MIN + 0x537, "TOGGLE_ANTIDETONATION_TANK_VALVE");
            evtDefs.Add(KEY_ID_MIN + 0x538, "TOGGLE_NITROUS_TANK_VALVE");
            // 0x539 to 0x53B (66873 to 66875) have no names. TAKEOFF_ASSIST_ARM_TOGGLE is 0x53C =
            // 1340, ID 66876.
            evtDefs.Add(KEY_ID_MIN + 0x53C, "TAKEOFF_ASSIST_ARM_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x53D, "TAKEOFF_ASSIST_ARM_SET");
            evtDefs.Add(KEY_ID_MIN + 0x53E, "TAKEOFF_ASSIST_FIRE");
            evtDefs.Add(KEY_ID_MIN + 0x53F, "TOGGLE_LAUNCH_BAR_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x540, "SET_LAUNCH_BAR_SWITCH");
            evtDefs.Add(KEY_ID_MIN + 0x541, "SET_TAIL_HOOK_HANDLE");
            evtDefs.Add(KEY_ID_MIN + 0x542, "SET_WING_FOLD");
            evtDefs.Add(KEY_ID_MIN + 0x543, "TOGGLE_RACERESULTS_WINDOW");
            // 0x544 and 0x545 (66884, 66885) are skipped. This entry is 0x546 = 1350, ID 66886,
            // and the next line, at 0x547, is ID 66887.
            evtDefs.Add(KEY_ID_MIN + 0x546, "BLEED_AIR_SOURCE_CONTROL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x547, "FUEL_DUMP_SWITCH_SET");

            // The 100 IDs from 0x548 to 0x5AB (66888 to 66987) have no entries, so that whole
            // range resolves to "#" plus the number.
            evtDefs.Add(KEY_ID_MIN + 0x5AC, "EYEPOINT_LOOK_LATERAL");
            // 0x5AD = 1453, ID 66989. The block from 0x5AC to 0x5BA (66988 to 67002) has no holes.
            evtDefs.Add(KEY_ID_MIN + 0x5AD, "EYEPOINT_LOOK_VERTICAL");
            evtDefs.Add(KEY_ID_MIN + 0x5AE, "EYEPOINT_LOOK_LONGITUDINAL");
            evtDefs.Add(KEY_ID_MIN + 0x5AF, "EYEPOINT_MOVE_LATERAL");
            evtDefs.Add(KEY_ID_MIN + 0x5B0, "EYEPOINT_MOVE_VERTICAL");
            evtDefs.Add(KEY_ID_MIN + 0x5B1, "EYEPOINT_MOVE_LONGITUDINAL");
            evtDefs.Add(KEY_ID_MIN + 0x5B2, "AXIS_ZOOM");
            evtDefs.Add(KEY_ID_MIN + 0x5B3, "SMOOTH_EYEPOINT_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x5B4, "SMOOTH_VIEW_ORIENTATION_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x5B5, "TOGGLE_NAVIGATION_VISUALS_WINDOW");
            evtDefs.Add(KEY_ID_MIN + 0x5B6, "OPEN_GENERAL_WINDOW");
            evtDefs.Add(KEY_ID_MIN + 0x5B7, "OPEN_GRAPHICS_WINDOW");
            evtDefs.Add(KEY_ID_MIN + 0x5B8, "OPEN_CONTROL_WINDOW");
            evtDefs.Add(KEY_ID_MIN + 0x5B9, "OPEN_SOUND_WINDOW");
            evtDefs.Add(KEY_ID_MIN + 0x5BA, "OPEN_REALISM_WINDOW");
            // 0x5BB to 0x5DB, 33 IDs from 67003 to 67035, are unnamed. This entry stands alone at
            // 0x5DC = 1500, ID 67036, and another empty run follows it.
            evtDefs.Add(KEY_ID_MIN + 0x5DC, "CINEMATOGRAPHER_TOGGLE");
            // 0x5DD to 0x5F2 (67037 to 67058, 22 IDs) have no entries. TOGGLE_AIRCRAFT_ELEVATOR is
            // 0x5F3 = 1523, ID 67059.
            evtDefs.Add(KEY_ID_MIN + 0x5F3, "TOGGLE_AIRCRAFT_ELEVATOR");
            evtDefs.Add(KEY_ID_MIN + 0x5F4, "MOUSE_CAMERA_TRANSLATE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x5F5, "CAMERA_BIAS_CAPTURE");
            evtDefs.Add(KEY_ID_MIN + 0x5F6, "AXIS_DRAG_PAN_PITCH");
            evtDefs.Add(KEY_ID_MIN + 0x5F7, "AXIS_DRAG_PAN_HEADING");
            evtDefs.Add(KEY_ID_MIN + 0x5F8, "AXIS_DRAG_PAN_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x5F9, "AXIS_ADJUST_PITCH");
            evtDefs.Add(KEY_ID_MIN + 0x5FA, "AXIS_ADJUST_HEADING");
            evtDefs.Add(KEY_ID_MIN + 0x5FB, "AXIS_ADJUST_TILT");
            evtDefs.Add(KEY_ID_MIN + 0x5FC, "MOUSE_DRAG_PAN_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x5FD, "MOUSE_EDGE_PAN_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x5FE, "MOUSE_DELTA_PAN_TOGGLE");
            // Sixteen IDs, 0x5FF to 0x60E (67071 to 67086), fall back to '#'. ZOOM_IN_MOUSE is
            // 0x60F = 1551, ID 67087.
            evtDefs.Add(KEY_ID_MIN + 0x60F, "ZOOM_IN_MOUSE");
            evtDefs.Add(KEY_ID_MIN + 0x610, "ZOOM_OUT_MOUSE");
            evtDefs.Add(KEY_ID_MIN + 0x611, "CAMERA_RELATIVE_EYEPOINT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x612, "CAMERA_RELATIVE_EYEPOINT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x613, "CAMERA_RELATIVE_EYEPOINT_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x614, "CAMERA_RELATIVE_EYEPOINT_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x615, "CAMERA_RELATIVE_EYEPOINT_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x616, "CAMERA_RELATIVE_EYEPOINT_BACK");
            evtDefs.Add(KEY_ID_MIN + 0x617, "CAMERA_RELATIVE_EYEPOINT_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x618, "OBSERVER_MOVE_UP");
            evtDefs.Add(KEY_ID_MIN + 0x619, "OBSERVER_MOVE_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x61A, "OBSERVER_MOVE_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x61B, "OBSERVER_MOVE_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x61C, "OBSERVER_MOVE_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x61D, "OBSERVER_MOVE_BACK");
            evtDefs.Add(KEY_ID_MIN + 0x61E, "OBSERVER_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x61F, "OBSERVER_ZOOM_OUT");
            evtDefs.Add(KEY_ID_MIN + 0x620, "OBSERVER_ZOOM_IN");
            evtDefs.Add(KEY_ID_MIN + 0x621, "OBSERVER_YAW_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x622, "OBSERVER_YAW_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x623, "OBSERVER_PITCH_UP");
            evtDefs.Add(KEY_ID_MIN + 0x624, "OBSERVER_PITCH_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x625, "OBSERVER_ROLL_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x626, "OBSERVER_ROLL_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x627, "OBSERVER_ROTATION_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x628, "AXIS_OBSERVER_PITCH");
            evtDefs.Add(KEY_ID_MIN + 0x629, "AXIS_OBSERVER_ROLL");
            evtDefs.Add(KEY_ID_MIN + 0x62A, "AXIS_OBSERVER_YAW");
            evtDefs.Add(KEY_ID_MIN + 0x62B, "OBSERVER_TOGGLE_MOUSE_LOOK");
            evtDefs.Add(KEY_ID_MIN + 0x62C, "OBSERVER_WORLD_MOVE_UP");
            evtDefs.Add(KEY_ID_MIN + 0x62D, "OBSERVER_WORLD_MOVE_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x62E, "OBSERVER_WORLD_MOVE_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x62F, "OBSERVER_WORLD_MOVE_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x630, "OBSERVER_WORLD_MOVE_FORWARD");
            evtDefs.Add(KEY_ID_MIN + 0x631, "OBSERVER_WORLD_MOVE_BACK");
            // 0x632 to 0x63F (67122 to 67135) have no names. This block starts at 0x640 = 1600, ID
            // 67136, and again places its _0 entry after _9.
            evtDefs.Add(KEY_ID_MIN + 0x640, "SIMCONNECT_MENU_1");
            evtDefs.Add(KEY_ID_MIN + 0x641, "SIMCONNECT_MENU_2");
            evtDefs.Add(KEY_ID_MIN + 0x642, "SIMCONNECT_MENU_3");
            evtDefs.Add(KEY_ID_MIN + 0x643, "SIMCONNECT_MENU_4");
            evtDefs.Add(KEY_ID_MIN + 0x644, "SIMCONNECT_MENU_5");
            evtDefs.Add(KEY_ID_MIN + 0x645, "SIMCONNECT_MENU_6");
            evtDefs.Add(KEY_ID_MIN + 0x646, "SIMCONNECT_MENU_7");
            evtDefs.Add(KEY_ID_MIN + 0x647, "SIMCONNECT_MENU_8");
            evtDefs.Add(KEY_ID_MIN + 0x648, "SIMCONNECT_MENU_9");
            evtDefs.Add(KEY_ID_MIN + 0x649, "SIMCONNECT_MENU_0");
            evtDefs.Add(KEY_ID_MIN + 0x64A, "MISSION_MENU_1");
            evtDefs.Add(KEY_ID_MIN + 0x64B, "MISSION_MENU_2");
            evtDefs.Add(KEY_ID_MIN + 0x64C, "MISSION_MENU_3");
            evtDefs.Add(KEY_ID_MIN + 0x64D, "MISSION_MENU_4");
            evtDefs.Add(KEY_ID_MIN + 0x64E, "MISSION_MENU_5");
            evtDefs.Add(KEY_ID_MIN + 0x64F, "MISSION_MENU_6");
            evtDefs.Add(KEY_ID_MIN + 0x650, "MISSION_MENU_7");
            evtDefs.Add(KEY_ID_MIN + 0x651, "MISSION_MENU_8");
            evtDefs.Add(KEY_ID_MIN + 0x652, "MISSION_MENU_9");
            evtDefs.Add(KEY_ID_MIN + 0x653, "MISSION_MENU_0");
            evtDefs.Add(KEY_ID_MIN + 0x654, "VIEW_CAMERA_TOP_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x655, "WEAPON_SYSTEM_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x656, "WEAPON_SYSTEM_ARMED_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x657, "WEAPON_SYSTEM_SAFETY_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x658, "WEAPON_STATION_NEXT");
            evtDefs.Add(KEY_ID_MIN + 0x659, "WEAPON_STATION_PREV");
            evtDefs.Add(KEY_ID_MIN + 0x65A, "WEAPON_STATION_TOGGLE");
            // 0x65B to 0x65F (67163 to 67167) are unlisted. WEAPON_NEXT is 0x660 = 1632, ID 67168.
            evtDefs.Add(KEY_ID_MIN + 0x660, "WEAPON_NEXT");
            evtDefs.Add(KEY_ID_MIN + 0x661, "WEAPON_PREV");
            evtDefs.Add(KEY_ID_MIN + 0x662, "WEAPON_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x663, "WEAPON_SYSTEM_FIRE_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x664, "WEAPON_SYSTEM_FIRE_UP");
            evtDefs.Add(KEY_ID_MIN + 0x665, "WEAPON_SYSTEM_JETTISON");
            evtDefs.Add(KEY_ID_MIN + 0x666, "WEAPON_SYSTEM_AXIS_FIRE");
            evtDefs.Add(KEY_ID_MIN + 0x667, "FCS_POPULATE_WITH_CLOSEST_OBJECTS");
            evtDefs.Add(KEY_ID_MIN + 0x668, "FCS_NEXT_TARGET");
            evtDefs.Add(KEY_ID_MIN + 0x669, "FCS_PREVIOUS_TARGET");
            evtDefs.Add(KEY_ID_MIN + 0x66A, "FCS_ADD_TARGET");
            evtDefs.Add(KEY_ID_MIN + 0x66B, "FCS_REMOVE_TARGET");
            evtDefs.Add(KEY_ID_MIN + 0x66C, "FCS_SELECT_TARGET");
            evtDefs.Add(KEY_ID_MIN + 0x66D, "COUNTERMEASURE_SYSTEM_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x66E, "COUNTERMEASURE_SYSTEM_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x66F, "COUNTERMEASURE_SYSTEM_ARMED_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x670, "COUNTERMEASURE_SYSTEM_STATION_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x671, "COUNTERMEASURE_SYSTEM_STATION_PREV");
            evtDefs.Add(KEY_ID_MIN + 0x672, "COUNTERMEASURE_SYSTEM_STATION_NEXT");
            evtDefs.Add(KEY_ID_MIN + 0x673, "COUNTERMEASURE_SYSTEM_PREV");
            evtDefs.Add(KEY_ID_MIN + 0x674, "COUNTERMEASURE_SYSTEM_NEXT");
            evtDefs.Add(KEY_ID_MIN + 0x675, "COUNTERMEASURE_SYSTEM_FIRE_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x676, "COUNTERMEASURE_SYSTEM_FIRE_UP");
            evtDefs.Add(KEY_ID_MIN + 0x677, "AXIS_BUOYANCY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x678, "BUOYANCY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x679, "BUOYANCY_INC");
            evtDefs.Add(KEY_ID_MIN + 0x67A, "BUOYANCY_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x67B, "BUOYANCY_CENTER");
            evtDefs.Add(KEY_ID_MIN + 0x67C, "BUOYANCY_MAX");
            evtDefs.Add(KEY_ID_MIN + 0x67D, "BUOYANCY_MIN");
            evtDefs.Add(KEY_ID_MIN + 0x67E, "GUN_SYSTEM_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x67F, "GUN_SYSTEM_ROTATE_GUNS");
            evtDefs.Add(KEY_ID_MIN + 0x680, "GUN_SYSTEM_AXIS_ROTATE_GUNS_X");
            evtDefs.Add(KEY_ID_MIN + 0x681, "GUN_SYSTEM_AXIS_ROTATE_GUNS_Y");
            evtDefs.Add(KEY_ID_MIN + 0x682, "GUN_SYSTEM_TOGGLE_AUTOMATIC_GUNS");
            evtDefs.Add(KEY_ID_MIN + 0x683, "GUN_SYSTEM_STATION_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x684, "GUN_SYSTEM_ROTATE_GUNS_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x685, "GUN_SYSTEM_ROTATE_GUNS_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x686, "GUN_SYSTEM_ROTATE_GUNS_UP");
            evtDefs.Add(KEY_ID_MIN + 0x687, "GUN_SYSTEM_ROTATE_GUNS_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x688, "GUN_SYSTEM_ROTATE_GUNS_LEFT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x689, "GUN_SYSTEM_ROTATE_GUNS_LEFT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x68A, "GUN_SYSTEM_ROTATE_GUNS_RIGHT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x68B, "GUN_SYSTEM_ROTATE_GUNS_RIGHT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x68C, "GUN_SYSTEM_FIRE_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x68D, "GUN_SYSTEM_FIRE_UP");
            evtDefs.Add(KEY_ID_MIN + 0x68E, "GUN_SYSTEM_RESET");
            evtDefs.Add(KEY_ID_MIN + 0x68F, "GUN_SYSTEM_AXIS_FIRE");
            evtDefs.Add(KEY_ID_MIN + 0x690, "POSITION_FREEZE_USER");
            evtDefs.Add(KEY_ID_MIN + 0x691, "POSITION_FREEZE_ALL");
            evtDefs.Add(KEY_ID_MIN + 0x692, "GUN_SYSTEM_FIRE_BURST");

            // 0x693 to 0x699 (67219 to 67225) have no names. DIS_TOGGLE_CONNECTION is 0x69A =
            // 1690, ID 67226.
            evtDefs.Add(KEY_ID_MIN + 0x69A, "DIS_TOGGLE_CONNECTION");
            evtDefs.Add(KEY_ID_MIN + 0x69B, "DIS_START_RESUME_ENTITIES");
            evtDefs.Add(KEY_ID_MIN + 0x69C, "DIS_STOP_FREEZE_ENTITIES");

            // Twenty-seven IDs, 0x69D to 0x6B7 (67229 to 67255), are unnamed. This group starts at
            // 0x6B8 = 1720, ID 67256.
            evtDefs.Add(KEY_ID_MIN + 0x6B8, "TURB_ENG_PWR_MANAGE_SYSTEM_SWITCH_SET_ON");
            evtDefs.Add(KEY_ID_MIN + 0x6B9, "TURB_ENG_PWR_MANAGE_SYSTEM_SWITCH_SET_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x6BA, "TURB_ENG_PWR_MANAGE_SYSTEM_SWITCH_TOGGLE");
            // 0x6BB to 0x6C2 (67259 to 67266) have no entries. TACAN1_RADIO_SWAP is 0x6C3 = 1731,
            // ID 67267, and from here through 0x701 (67329) there is no hole.
            evtDefs.Add(KEY_ID_MIN + 0x6C3, "TACAN1_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x6C4, "TACAN2_RADIO_SWAP");
            evtDefs.Add(KEY_ID_MIN + 0x6C5, "TACAN1_STBY_CHANNEL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6C6, "TACAN2_STBY_CHANNEL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6C7, "TACAN1_CHANNEL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6C8, "TACAN2_CHANNEL_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6C9, "TACAN1_CHANNEL_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x6CA, "TACAN2_CHANNEL_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x6CB, "TACAN1_CHANNEL_INC");
            evtDefs.Add(KEY_ID_MIN + 0x6CC, "TACAN2_CHANNEL_INC");
            evtDefs.Add(KEY_ID_MIN + 0x6CD, "TACAN1_XY_BAND_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6CE, "TACAN2_XY_BAND_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6CF, "TACAN1_XY_BAND_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D0, "TACAN2_XY_BAND_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D1, "RADIO_TACAN1_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D2, "RADIO_TACAN2_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D3, "RADIO_TACAN1_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D4, "RADIO_TACAN2_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D5, "RADIO_TACAN1_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D6, "RADIO_TACAN2_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x6D7, "RADIO_TACAN1_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6D8, "RADIO_TACAN2_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x6D9, "PANEL_SOFT_KEY1");
            evtDefs.Add(KEY_ID_MIN + 0x6DA, "PANEL_SOFT_KEY2");
            evtDefs.Add(KEY_ID_MIN + 0x6DB, "PANEL_SOFT_KEY3");
            evtDefs.Add(KEY_ID_MIN + 0x6DC, "PANEL_SOFT_KEY4");
            evtDefs.Add(KEY_ID_MIN + 0x6DD, "PANEL_SOFT_KEY5");
            evtDefs.Add(KEY_ID_MIN + 0x6DE, "PANEL_SOFT_KEY6");
            evtDefs.Add(KEY_ID_MIN + 0x6DF, "PANEL_SOFT_KEY7");
            evtDefs.Add(KEY_ID_MIN + 0x6E0, "PANEL_SOFT_KEY8");
            evtDefs.Add(KEY_ID_MIN + 0x6E1, "PANEL_SOFT_KEY9");
            evtDefs.Add(KEY_ID_MIN + 0x6E2, "HOTAS_SLEW_AXIS_X");
            evtDefs.Add(KEY_ID_MIN + 0x6E3, "HOTAS_SLEW_AXIS_Y");
            evtDefs.Add(KEY_ID_MIN + 0x6E4, "HOTAS_CASTLE_UP");
            evtDefs.Add(KEY_ID_MIN + 0x6E5, "HOTAS_CASTLE_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x6E6, "HOTAS_CASTLE_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x6E7, "HOTAS_CASTLE_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x6E8, "HOTAS_HAT_UP");
            evtDefs.Add(KEY_ID_MIN + 0x6E9, "HOTAS_HAT_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x6EA, "HOTAS_HAT_LEFT");
            evtDefs.Add(KEY_ID_MIN + 0x6EB, "HOTAS_HAT_RIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x6EC, "HOTAS_PICKLE");
            evtDefs.Add(KEY_ID_MIN + 0x6ED, "HOTAS_TRIGGER");
            evtDefs.Add(KEY_ID_MIN + 0x6EE, "HOTAS_KEY_A0");
            evtDefs.Add(KEY_ID_MIN + 0x6EF, "HOTAS_KEY_A1");
            evtDefs.Add(KEY_ID_MIN + 0x6F0, "HOTAS_KEY_A2");
            evtDefs.Add(KEY_ID_MIN + 0x6F1, "HOTAS_KEY_A3");
            evtDefs.Add(KEY_ID_MIN + 0x6F2, "HOTAS_KEY_A4");
            evtDefs.Add(KEY_ID_MIN + 0x6F3, "HOTAS_KEY_A5");
            evtDefs.Add(KEY_ID_MIN + 0x6F4, "HOTAS_KEY_A6");
            evtDefs.Add(KEY_ID_MIN + 0x6F5, "HOTAS_KEY_A7");
            evtDefs.Add(KEY_ID_MIN + 0x6F6, "HOTAS_KEY_A8");
            evtDefs.Add(KEY_ID_MIN + 0x6F7, "HOTAS_KEY_A9");
            evtDefs.Add(KEY_ID_MIN + 0x6F8, "HOTAS_KEY_B0");
            evtDefs.Add(KEY_ID_MIN + 0x6F9, "HOTAS_KEY_B1");
            evtDefs.Add(KEY_ID_MIN + 0x6FA, "HOTAS_KEY_B2");
            evtDefs.Add(KEY_ID_MIN + 0x6FB, "HOTAS_KEY_B3");
            evtDefs.Add(KEY_ID_MIN + 0x6FC, "HOTAS_KEY_B4");
            evtDefs.Add(KEY_ID_MIN + 0x6FD, "HOTAS_KEY_B5");
            evtDefs.Add(KEY_ID_MIN + 0x6FE, "HOTAS_KEY_B6");
            evtDefs.Add(KEY_ID_MIN + 0x6FF, "HOTAS_KEY_B7");
            evtDefs.Add(KEY_ID_MIN + 0x700, "HOTAS_KEY_B8");
            evtDefs.Add(KEY_ID_MIN + 0x701, "HOTAS_KEY_B9");
            // 0x702 to 0x709 (67330 to 67337) are skipped before this lone entry at 0x70A = 1802,
            // ID 67338. 0x70B to 0x711 (67339 to 67345) follow it empty.
            evtDefs.Add(KEY_ID_MIN + 0x70A, "WEAPON_SYSTEM_SELECT_BY_TYPE_INDEX_SET");
            evtDefs.Add(KEY_ID_MIN + 0x712, "GENALT_BUS1_CONTACT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x713, "GENALT_BUS2_CONTACT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x714, "GENALT_BUS3_CONTACT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x715, "GENALT_BUS4_CONTACT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x716, "TOGGLE_GENALT_BUS1_CONTACT");
            evtDefs.Add(KEY_ID_MIN + 0x717, "TOGGLE_GENALT_BUS2_CONTACT");
            evtDefs.Add(KEY_ID_MIN + 0x718, "TOGGLE_GENALT_BUS3_CONTACT");
            evtDefs.Add(KEY_ID_MIN + 0x719, "TOGGLE_GENALT_BUS4_CONTACT");
            evtDefs.Add(KEY_ID_MIN + 0x71A, "BATTERY_BUS_CONTACT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x71B, "TOGGLE_BATTERY_BUS_CONTACT");
            // 0x71C to 0x720 (67356 to 67360) have no names. COM1_RADIO_HZ_SET is 0x721 = 1825, ID
            // 67361.
            evtDefs.Add(KEY_ID_MIN + 0x721, "COM1_RADIO_HZ_SET");
            evtDefs.Add(KEY_ID_MIN + 0x722, "COM2_RADIO_HZ_SET");
            evtDefs.Add(KEY_ID_MIN + 0x723, "COM1_STBY_RADIO_HZ_SET");
            evtDefs.Add(KEY_ID_MIN + 0x724, "COM2_STBY_RADIO_HZ_SET");
            // Eleven IDs, 0x725 to 0x72F (67365 to 67375), are unnamed. This group begins at 0x730
            // = 1840, ID 67376.
            evtDefs.Add(KEY_ID_MIN + 0x730, "RADIO_TACAN_DME1_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x731, "RADIO_TACAN_DME2_IDENT_SET");
            evtDefs.Add(KEY_ID_MIN + 0x732, "RADIO_TACAN_DME1_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x733, "RADIO_TACAN_DME2_IDENT_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x734, "RADIO_TACAN_DME1_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x735, "RADIO_TACAN_DME2_IDENT_ENABLE");
            evtDefs.Add(KEY_ID_MIN + 0x736, "RADIO_TACAN_DME1_IDENT_DISABLE");
            evtDefs.Add(KEY_ID_MIN + 0x737, "RADIO_TACAN_DME2_IDENT_DISABLE");
            // 0x738 to 0x743 (67384 to 67395) are absent before this entry at 0x744 = 1860, ID
            // 67396. 0x745 to 0x74D (67397 to 67405) are absent after it.
            evtDefs.Add(KEY_ID_MIN + 0x744, "RECORDER_RECORD_START");
            evtDefs.Add(KEY_ID_MIN + 0x74E, "ELEVATOR_HYDRAULIC_BOOST_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x74F, "ELEVATOR_HYDRAULIC_BOOST_SET");
            evtDefs.Add(KEY_ID_MIN + 0x750, "ELEVATOR_HYDRAULIC_BOOST_ON");
            evtDefs.Add(KEY_ID_MIN + 0x751, "ELEVATOR_HYDRAULIC_BOOST_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x752, "AILERON_HYDRAULIC_BOOST_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x753, "AILERON_HYDRAULIC_BOOST_SET");
            evtDefs.Add(KEY_ID_MIN + 0x754, "AILERON_HYDRAULIC_BOOST_ON");
            evtDefs.Add(KEY_ID_MIN + 0x755, "AILERON_HYDRAULIC_BOOST_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x756, "RUDDER_HYDRAULIC_BOOST_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x757, "RUDDER_HYDRAULIC_BOOST_SET");
            evtDefs.Add(KEY_ID_MIN + 0x758, "RUDDER_HYDRAULIC_BOOST_ON");
            evtDefs.Add(KEY_ID_MIN + 0x759, "RUDDER_HYDRAULIC_BOOST_OFF");
            // 0x75A to 0x76B, 18 IDs from 67418 to 67435, have no entries. HOTAS_KEY_C0 is 0x76C =
            // 1900, ID 67436.
            evtDefs.Add(KEY_ID_MIN + 0x76C, "HOTAS_KEY_C0");
            evtDefs.Add(KEY_ID_MIN + 0x76D, "HOTAS_KEY_C1");
            evtDefs.Add(KEY_ID_MIN + 0x76E, "HOTAS_KEY_C2");
            evtDefs.Add(KEY_ID_MIN + 0x76F, "HOTAS_KEY_C3");
            evtDefs.Add(KEY_ID_MIN + 0x770, "HOTAS_KEY_C4");
            evtDefs.Add(KEY_ID_MIN + 0x771, "HOTAS_KEY_C5");
            evtDefs.Add(KEY_ID_MIN + 0x772, "HOTAS_KEY_C6");
            evtDefs.Add(KEY_ID_MIN + 0x773, "HOTAS_KEY_C7");
            evtDefs.Add(KEY_ID_MIN + 0x774, "HOTAS_KEY_C8");
            evtDefs.Add(KEY_ID_MIN + 0x775, "HOTAS_KEY_C9");
            evtDefs.Add(KEY_ID_MIN + 0x776, "HOTAS_KEY_D0");
            evtDefs.Add(KEY_ID_MIN + 0x777, "HOTAS_KEY_D1");
            evtDefs.Add(KEY_ID_MIN + 0x778, "HOTAS_KEY_D2");
            evtDefs.Add(KEY_ID_MIN + 0x779, "HOTAS_KEY_D3");
            evtDefs.Add(KEY_ID_MIN + 0x77A, "HOTAS_KEY_D4");
            evtDefs.Add(KEY_ID_MIN + 0x77B, "HOTAS_KEY_D5");
            evtDefs.Add(KEY_ID_MIN + 0x77C, "HOTAS_KEY_D6");
            evtDefs.Add(KEY_ID_MIN + 0x77D, "HOTAS_KEY_D7");
            evtDefs.Add(KEY_ID_MIN + 0x77E, "HOTAS_KEY_D8");
            evtDefs.Add(KEY_ID_MIN + 0x77F, "HOTAS_KEY_D9");
            evtDefs.Add(KEY_ID_MIN + 0x780, "HOTAS_AXIS_A0");
            evtDefs.Add(KEY_ID_MIN + 0x781, "HOTAS_AXIS_A1");
            evtDefs.Add(KEY_ID_MIN + 0x782, "HOTAS_AXIS_A2");
            evtDefs.Add(KEY_ID_MIN + 0x783, "HOTAS_AXIS_A3");
            evtDefs.Add(KEY_ID_MIN + 0x784, "HOTAS_AXIS_A4");
            evtDefs.Add(KEY_ID_MIN + 0x785, "HOTAS_AXIS_A5");
            evtDefs.Add(KEY_ID_MIN + 0x786, "HOTAS_AXIS_A6");
            evtDefs.Add(KEY_ID_MIN + 0x787, "HOTAS_AXIS_A7");
            evtDefs.Add(KEY_ID_MIN + 0x788, "HOTAS_AXIS_A8");
            evtDefs.Add(KEY_ID_MIN + 0x789, "HOTAS_AXIS_A9");
            // 0x78A to 0x793 (67466 to 67475) are unnamed. TURBINE_IGNITION_SWITCH_SET is 0x794 =
            // 1940, ID 67476.
            evtDefs.Add(KEY_ID_MIN + 0x794, "TURBINE_IGNITION_SWITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x795, "TURBINE_IGNITION_SWITCH_SET_ON");
            evtDefs.Add(KEY_ID_MIN + 0x796, "TURBINE_IGNITION_SWITCH_SET_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x797, "TURBINE_IGNITION_SWITCH_SET_AUTO");
            // 0x798 to 0x79D (67480 to 67485) have no names. ELECTRIC_GPU_SWITCH_TOGGLE is 0x79E =
            // 1950, ID 67486.
            evtDefs.Add(KEY_ID_MIN + 0x79E, "ELECTRIC_GPU_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x79F, "ELECTRIC_GPU_SWITCH_SET");
            // 0x7A0 to 0x7A2 (67488 to 67490) are skipped. This entry is 0x7A3 = 1955, ID 67491.
            evtDefs.Add(KEY_ID_MIN + 0x7A3, "RUDDER_TRIM_AID_SWITCH_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x7A4, "RUDDER_TRIM_AID_SWITCH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x7A5, "ELEV_AILERONS_TRIM");
            evtDefs.Add(KEY_ID_MIN + 0x7A6, "ELEV_RUDDER_TRIM");
            evtDefs.Add(KEY_ID_MIN + 0x7A7, "LANDING_LIGHTS_ROTATE");
            evtDefs.Add(KEY_ID_MIN + 0x7A8, "AVATAR_MODE_ATTACH_SET");
            evtDefs.Add(KEY_ID_MIN + 0x7A9, "AVATAR_MODE_ATTACH_TOGGLE");
            // The largest hole in the table comes before this entry. 0x7AA to 0x95F, 438 IDs from
            // 67498 to 67935, all print as '#' plus the number. HMD_RECALIBRATE_ORIGIN is 0x960 =
            // 2400, ID 67936.
            evtDefs.Add(KEY_ID_MIN + 0x960, "HMD_RECALIBRATE_ORIGIN");
            evtDefs.Add(KEY_ID_MIN + 0x961, "HMD_TOGGLE_STEREO");
            evtDefs.Add(KEY_ID_MIN + 0x962, "HMD_ROTATE_EYES_OUT");
            evtDefs.Add(KEY_ID_MIN + 0x963, "HMD_ROTATE_EYES_IN");
            evtDefs.Add(KEY_ID_MIN + 0x964, "HMD_INCREASE_HFOV");
            evtDefs.Add(KEY_ID_MIN + 0x965, "HMD_DECREASE_HFOV");
            evtDefs.Add(KEY_ID_MIN + 0x966, "HMD_SAVE_TRACKER_OFFSET");
            // 0x967 to 0x9C3 (67943 to 68035, 93 IDs) have no names. ADF1_PRIMARY_SET is 0x9C4 =
            // 2500, ID 68036.
            evtDefs.Add(KEY_ID_MIN + 0x9C4, "ADF1_PRIMARY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9C5, "ADF2_PRIMARY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9C6, "ADF1_STBY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9C7, "ADF2_STBY_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9C8, "SD_SELECT_ALL_OBJECTS");
            evtDefs.Add(KEY_ID_MIN + 0x9C9, "TOGGLE_CONTEXT_MENU");
            evtDefs.Add(KEY_ID_MIN + 0x9CA, "AXIS_STEERING_INC_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9CB, "AXIS_STEERING_SET");
            // 0x9CC and 0x9CD (68044, 68045) are unlisted. AXIS_THROTTLE_REVERSER_SET is 0x9CE =
            // 2510, ID 68046.
            evtDefs.Add(KEY_ID_MIN + 0x9CE, "AXIS_THROTTLE_REVERSER_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9CF, "AXIS_THROTTLE_REVERSER1_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9D0, "AXIS_THROTTLE_REVERSER2_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9D1, "AXIS_THROTTLE_REVERSER3_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9D2, "AXIS_THROTTLE_REVERSER4_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9D3, "HMD_MENU_BAR");
            evtDefs.Add(KEY_ID_MIN + 0x9D4, "HMD_GAZE_CLICK_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x9D5, "HMD_GAZE_CLICK_UP");
            evtDefs.Add(KEY_ID_MIN + 0x9D6, "CONTROLLABLE_CAMERA_AXIS_X");
            evtDefs.Add(KEY_ID_MIN + 0x9D7, "CONTROLLABLE_CAMERA_AXIS_Y");
            evtDefs.Add(KEY_ID_MIN + 0x9D8, "CONTROLLABLE_CAMERA_SENSOR_MODE");
            evtDefs.Add(KEY_ID_MIN + 0x9D9, "CONTROLLABLE_CAMERA_TRACKING");
            evtDefs.Add(KEY_ID_MIN + 0x9DA, "CONTROLLABLE_CAMERA_ZOOM_IN");
            evtDefs.Add(KEY_ID_MIN + 0x9DB, "CONTROLLABLE_CAMERA_ZOOM_OUT");
            evtDefs.Add(KEY_ID_MIN + 0x9DC, "HMD_GAZE_RIGHT_CLICK_DOWN");
            evtDefs.Add(KEY_ID_MIN + 0x9DD, "HMD_GAZE_RIGHT_CLICK_UP");
            evtDefs.Add(KEY_ID_MIN + 0x9DE, "RELOAD_SHADERS");
            evtDefs.Add(KEY_ID_MIN + 0x9DF, "TOGGLE_FLASHLIGHT");
            evtDefs.Add(KEY_ID_MIN + 0x9E0, "COM1_8333HZ_MODE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x9E1, "COM1_8333HZ_MODE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9E2, "COM2_8333HZ_MODE_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x9E3, "COM2_8333HZ_MODE_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9E4, "TACAN1_OBS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9E5, "TACAN1_OBS_INC");
            evtDefs.Add(KEY_ID_MIN + 0x9E6, "TACAN1_OBS_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x9E7, "TACAN1_OBS_FAST_INC");
            evtDefs.Add(KEY_ID_MIN + 0x9E8, "TACAN1_OBS_FAST_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x9E9, "TACAN2_OBS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9EA, "TACAN2_OBS_INC");
            evtDefs.Add(KEY_ID_MIN + 0x9EB, "TACAN2_OBS_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x9EC, "TACAN2_OBS_FAST_INC");
            evtDefs.Add(KEY_ID_MIN + 0x9ED, "TACAN2_OBS_FAST_DEC");
            evtDefs.Add(KEY_ID_MIN + 0x9EE, "AP_NAV_MODE_TACAN_TOGGLE");
            evtDefs.Add(KEY_ID_MIN + 0x9EF, "AP_NAV_MODE_TACAN_SET");
            // 0x9F0 to 0x9F5 (68080 to 68085) are absent. BEACON_LIGHTS_ON is 0x9F6 = 2550, ID
            // 68086.
            evtDefs.Add(KEY_ID_MIN + 0x9F6, "BEACON_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x9F7, "BEACON_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x9F8, "BEACON_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9F9, "NAV_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x9FA, "NAV_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x9FB, "NAV_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9FC, "TAXI_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0x9FD, "TAXI_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0x9FE, "TAXI_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0x9FF, "BRAKE_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA00, "BRAKE_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0xA01, "BRAKE_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0xA02, "HEADLIGHT_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA03, "HEADLIGHT_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0xA04, "HEADLIGHT_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0xA05, "GENERAL_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA06, "GENERAL_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0xA07, "GENERAL_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0xA08, "LOGO_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA09, "LOGO_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0xA0A, "LOGO_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0xA0B, "RECOGNITION_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA0C, "RECOGNITION_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0xA0D, "RECOGNITION_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0xA0E, "WING_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA0F, "WING_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0xA10, "WING_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0xA11, "CABIN_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA12, "CABIN_LIGHTS_OFF");
            evtDefs.Add(KEY_ID_MIN + 0xA13, "CABIN_LIGHTS_SET");
            evtDefs.Add(KEY_ID_MIN + 0xA14, "ALL_LIGHTS_ON");
            evtDefs.Add(KEY_ID_MIN + 0xA15, "ALL_LIGHTS_OFF");
            // Last entry: 0xA16 = 2582, so 68118 is the highest named ID. Anything above it, such
            // as 68119, resolves to "#68119". An added line needs an offset not used above;
            // otherwise its Add throws during construction, and Instance then fails on every read
            // until the duplicate is removed.
            evtDefs.Add(KEY_ID_MIN + 0xA16, "ALL_LIGHTS_SET");

        }
    }
}
