/*
 * Severity of an error; Error is the zero value, so an unset level reads as Error.
 */
namespace VELRIVIA.Common.Errors
{
    public enum GmErrorLevel
    {
        Error,
        Information,
        Warning
    }
}
