/*
 * Broad categories of error, by source or area, such as communication, back office, authorization
 * or a given document kind; None is the zero value.
 */
namespace VELRIVIA.Common.Errors
{
    public enum GmErrorType
    {
        None,
        Communication,
        InsideApp,
        OnBackOffice,
        Authorization,
        PushObjectError,
        WorkOrderError,
        WorkRequestError,
        CompatibilityError,
        MeterError,
        MeasureError,
        InventoryError,
        PartMovementError,
        WorkRequestToWorkOrderError,
        RenewPassword,
        WorkOrderWarning,
        WorkRequestWarning,
    }
}
