/*
 * Work states with values spaced by ten, from BeforeTodo (0) to Closed (70).
 */
namespace VELRIVIA.Common.Enums
{
    public enum WorkStateEquivalence
    {
        BeforeTodo = 00,
        Todo = 10,
        InProgress = 20,
        Done = 30,
        InValidation = 40,
        Validated = 50,
        Cancelled = 60,
        Closed = 70
    }
}
