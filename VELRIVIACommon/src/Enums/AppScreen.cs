/*
 * Screens that quick actions can target. Default takes zero and the explicit values run 1 to 6, so
 * a stored number maps back to one screen.
 */
using System.Diagnostics.CodeAnalysis;

#pragma warning disable CA1008 // Enums should have zero value

namespace VELRIVIA.Common.Enums
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum AppScreen
    {
        Default,
        AppWorkOrderCard = 1,
        AppWorkRequestCard = 2,
        WorkOrderCard = 3,
        WorkOrderList = 4,
        WorkRequestCard = 5,
        WorkRequestList = 6
    }
}

#pragma warning restore CA1008 // Enums should have zero value
