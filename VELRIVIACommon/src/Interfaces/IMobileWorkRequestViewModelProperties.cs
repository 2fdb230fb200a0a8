/*
 * Read-only flags for work request actions, each matching a WorkRequestViewModelProperties member
 * besides Default.
 */
namespace VELRIVIA.Common.Interfaces
{
    public interface IMobileWorkRequestViewModelProperties : IMobileViewModelProperties
    {
        /// <summary>
        /// Accept, refuse, convert and report each have an Enable and a Visible flag; update
        /// recipient has only Visible.
        /// </summary>
        bool PropertyAcceptEnable { get; }
        bool PropertyAcceptVisible { get; }
        bool PropertyRefuseEnable { get; }
        bool PropertyRefuseVisible { get; }
        bool PropertyConvertBTEnable { get; }
        bool PropertyConvertBTVisible { get; }
        bool PropertyUpdateRecipientVisible { get; }
        bool PropertyWorkRequestReportEnable { get; }
        bool PropertyWorkRequestReportVisible { get; }
    }
}
