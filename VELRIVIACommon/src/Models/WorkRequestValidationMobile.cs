/*
 * Carries a work request id, a validation type and a comment, with no StringEnumConverter on the
 * enum.
 */
using VELRIVIA.Common.Enums;

namespace VELRIVIA.Common.Models
{
    public class WorkRequestValidationMobile
    {
	    public WorkRequestValidationType WorkRequestValidationType { get; set; }
	    public string WorkRequestId { get; set; }
	    public string Comment { get; set; }
    }
}
