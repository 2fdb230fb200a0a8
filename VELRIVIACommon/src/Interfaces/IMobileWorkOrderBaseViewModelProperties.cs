/*
 * Read-only flags of a work order view model, one per WorkOrderBaseViewModelProperties member
 * besides Default; two checks take a string parameter.
 */
namespace VELRIVIA.Common.Interfaces
{
    public interface IMobileWorkOrderBaseViewModelProperties : IMobileViewModelProperties
    {
        bool PropertyIsDirty { get; }
        bool PropertyIsStarted { get; }
        bool PropertyRequired { get; }
        bool PropertySendWorkOrderEnabled { get; }
        bool PropertyStatesContainsId(string parameter);
        bool PropertyWoClosureIsAllowedForBodyId(string parameter);
        /// <summary>
        /// Lacks the Property prefix, yet still matches the JobTasksNotCompleted enum member.
        /// </summary>
        bool JobTasksNotCompleted { get; }
        bool PropertyWoClosureIsAllowedForActivity();
    }
}
