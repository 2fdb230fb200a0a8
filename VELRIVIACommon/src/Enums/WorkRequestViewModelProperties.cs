/*
 * Names the work request view model flags; every member but Default matches a Property member of
 * IMobileWorkRequestViewModelProperties.
 */
namespace VELRIVIA.Common.Enums
{
    public enum WorkRequestViewModelProperties
    {
        Default,
        AcceptEnable,
        AcceptVisible,
        ConvertBTEnable,
        ConvertBTVisible,
        RefuseEnable,
        RefuseVisible,
        UpdateRecipientVisible,
        WorkRequestReportEnable,
        WorkRequestReportVisible
    }
}
