/*
 * Fifteen operation names valued 0 to 14; None is 0 and the default, and RunAdvr and CompleteAdvr
 * each have IN_ and OUT_ forms.
 */
namespace VELRIVIA.BO.CAPD
{
    public enum VELRIVIAOperation {
        None,
        IN_VELRIVIA_RunAdvr,
		IN_VELRIVIA_CompleteAdvr,
        IN_VELRIVIA_KickOffAutPro,
        IN_VELRIVIA_FGWndChanged,
        IN_VELRIVIA_SetPatientContext,
        OUT_VELRIVIA_RunAdvr,
        OUT_VELRIVIA_CompleteAdvr,
        VELRIVIA_CashPC,
        VELRIVIA_QueuedRunAdvr,
        VELRIVIA_CapdState,
        VELRIVIA_StartAutoProc,
        VELRIVIA_DoAutoProc,
        Manual,
        CAPDSetPatientContext
    };
}
