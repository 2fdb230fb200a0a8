/*
 * Marks the card slot a quick action belongs to: three work order app card slots, three work order
 * card slots and five work request card slots. Default is zero, so an unset origin reads as
 * Default.
 */
using System.Diagnostics.CodeAnalysis;

#pragma warning disable CA1008 // Enums should have zero value

namespace VELRIVIA.Common.Enums
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum AppQuickActionOrigin
    {
        /// <summary>
        /// Zero value, and the default for QuickActionMobile.ActionOrigin.
        /// </summary>
        Default,
        AppWorkOrderCardAction1 = 1,
        AppWorkOrderCardAction2 = 2,
        AppWorkOrderCardAction3 = 3,
        WorkOrderCardAction1 = 4,
        WorkOrderCardAction2 = 5,
        WorkOrderCardAction3 = 6,
        WorkRequestCardAction1 = 7,
        WorkRequestCardAction2 = 8,
        WorkRequestCardAction3 = 9,
        WorkRequestCardAction4 = 10,
        WorkRequestCardAction5 = 11
    }
}

#pragma warning restore CA1008 // Enums should have zero value
