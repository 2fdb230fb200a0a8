/*
 * Names seventeen members with implicit values counting up from None at 0, so
 * WorkOrderClosureState is 2 and DefaultCurrency 16; inserting a member shifts every value after
 * it.
 */
namespace VELRIVIA.Common.Enums
{
    public enum DocumentFieldForDefaultValue
    {
        None,
        Store,
        WorkOrderClosureState,
        WorkOrderAcceptedState,
        WorkOrderDefaultRecipient,
        WorkOrderPriority,
        WorkOrderState,
        WorkOrderType,
        WorkRequestPriority,
        WorkRequestDefaultRecipient,
        WorkRequestTechno,
        WorkRequestType,
        WorkRequestCreateState,
        WorkRequestStartedState,
        WorkRequestAcceptedState,
        WorkRequestConvertedIntoWOrderState,
        DefaultCurrency
    }
}
