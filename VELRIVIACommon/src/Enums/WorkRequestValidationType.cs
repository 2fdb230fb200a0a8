/*
 * The two outcomes of validating a work request: accepted or refused.
 */
namespace VELRIVIA.Common.Enums
{
    public enum WorkRequestValidationType
    {
        Accepted,
        Refused
    }
}
