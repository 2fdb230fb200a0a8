/*
 * Implicit values Default 0, And 1, Or 2, Not 3.
 */
namespace VELRIVIA.Common.Enums
{
    public enum KeyWord
    {
        Default,
        And,
        Or,
        Not
    }
}
