/*
 * Base result carrying a single error object, which is null until one is set.
 */
using VELRIVIA.Common.Errors;

namespace VELRIVIA.Common.Format
{
    public class RequestResult
    {
        public IGmError Error { get; set; }
    }
}
