/*
 * Names the work order view model properties; every member but Default matches a member of
 * IMobileWorkOrderBaseViewModelProperties.
 */
namespace VELRIVIA.Common.Enums
{
    public enum WorkOrderBaseViewModelProperties
    {
        Default,
        IsDirty,
        IsStarted,
        Required,
        SendWorkOrderEnabled,
        StatesContainsId,
        WoClosureIsAllowedForBodyId,
        JobTasksNotCompleted,
        WoClosureIsAllowedForActivity
    }
}
