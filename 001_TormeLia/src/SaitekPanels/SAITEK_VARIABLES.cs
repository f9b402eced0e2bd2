/*
 * Names the panel values that SaitekOverrideVariable.varId can point at a local variable. The
 * members are numbered from 0 in declaration order.
 */
namespace TormeLia.SaitekPanels
{
    /// <summary>
    /// The panel values an aircraft configuration can take from a local variable instead of the
    /// simulator.
    /// </summary>
    public enum SAITEK_VARIABLES
    {
        /// <summary>
        /// XmlSerializer stores enum members by name, so renaming one breaks saved overrides that
        /// use it.
        /// </summary>
        RP_COM1_ACTIVE,
        RP_COM1_STANDBY,
        RP_COM2_ACTIVE,
        RP_COM2_STANDBY,
        RP_NAV1_ACTIVE,
        RP_NAV1_STANDBY,
        RP_NAV2_ACTIVE,
        RP_NAV2_STANDBY,
        RP_ADF_ACTIVE,
        RP_ADF_STANDBY,
        RP_DME_1_DIST,
        RP_DME_1_SPEED,
        RP_DME_2_DIST,
        RP_DME_2_SPEED,
        RP_XPDR_CODE,

        RP_BARO_INHG,
        RP_BARO_MB,

        MP_ALT_SEL,
        MP_VS_SEL,
        MP_IAS_SEL,
        MP_HDG_SEL,
        MP_CRS_SEL,

        /// <summary>
        /// These follow the Multi Panel's light order, AP through REV, which are bits 0-7 of its
        /// light byte.
        /// </summary>
        MP_AP_MASTER_STATE,
        MP_AP_HDG_STATE,
        MP_AP_NAV_STATE,
        MP_AP_IAS_STATE,
        MP_AP_ALT_STATE,
        MP_AP_VS_STATE,
        MP_AP_APR_STATE,
        MP_AP_REV_STATE,

        SP_GEAR_CENTER_PRECENT,
        SP_GEAR_LEFT_PRECENT,
        SP_GEAR_RIGHT_PRECENT
    };
}
