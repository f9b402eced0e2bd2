namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// Panel inputs. In MIDI mode the value is the controller number, so keep the list below 128.
    /// </summary>
    public enum SAITEK_EVENTS
    {
        MP_ALTSEL_SET,

        MP_MODE_ALT,
        MP_MODE_VS,
        MP_MODE_IAS,
        MP_MODE_HDG,
        MP_MODE_CRS,

        MP_ALT_INC,
        MP_ALT_DEC,
        MP_VS_INC,
        MP_VS_DEC,
        MP_IAS_INC,
        MP_IAS_DEC,
        MP_HDG_INC,
        MP_HDG_DEC,
        MP_CRS_INC,
        MP_CRS_DEC,

        MP_AP_BUTTON,
        MP_HDG_BUTTON,
        MP_NAV_BUTTON,
        MP_IAS_BUTTON,
        MP_ALT_BUTTON,
        MP_VS_BUTTON,
        MP_APR_BUTTON,
        MP_REV_BUTTON,

        MP_AT_ARM,
        MP_AT_OFF,

        MP_FLAPS_UP,
        MP_FLAPS_DOWN,

        MP_TRIM_DOWN,
        MP_TRIM_UP
    };
}
