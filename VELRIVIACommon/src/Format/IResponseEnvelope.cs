/*
 * A response that can carry an error describing what went wrong.
 */
using VELRIVIA.Common.Errors;

namespace VELRIVIA.Common.Format
{
    public interface IResponseEnvelope
    {
        IGmError Error { get; set; }
    }
}
