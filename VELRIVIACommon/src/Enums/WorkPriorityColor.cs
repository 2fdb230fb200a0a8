/*
 * Work priority levels; None is the enum's default zero value and is distinct from NoPriority.
 */
namespace VELRIVIA.Common.Enums
{
    public enum WorkPriorityColor
    {
        None,
        High,
        Medium,
        Low,
        NoPriority
    }
}
