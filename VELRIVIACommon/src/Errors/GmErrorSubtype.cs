/*
 * Finer causes that go with an error type, from network, SSL and JSON failures to password, work
 * order, work request, meter and compatibility problems. None is the zero value, so an unset
 * subtype reads as None.
 */
namespace VELRIVIA.Common.Errors
{
    public enum GmErrorSubtype
    {
        /// <summary>
        /// IGmError writes this as its member name, so renaming a member changes the JSON text.
        /// </summary>
        None,
        ComNetworkNotFound,
        ComNetworkTimeout,
        ComNetworkSsl,
        ComJsonParse,
        ComOperationCanceledByVelriviaScheduler,
        BackOfficeCrash,
        HasToChangePassword,
        HasToChangePasswordWithOutOlder,
        RenewPasswordOldPasswordKo,
        RenewPasswordReuseOldOne,
        RgpdNotValidated,
        PartMovementEditStoreWithAchievedLines,
        MeasureOrMeterNotLongerExist,
        WorkOrderBase,
        WorkOrderDowntime,
        WorkOrderRequired,
        WorkOrderPart,
        WorkOrderWorkForce,
        WorkOrderFile,
        WorkOrderMeter,
        WorkOrderTechnician,
        WorkRequestBase,
        WorkRequestRequired,
        WorkRequestFile,
        BackOfficeNotCompatible,
        VersionNotCompatible,
    }
}
