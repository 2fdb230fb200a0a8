/*
 * Carries a work request id, a technician id and custom field values whose Value can hold any
 * object.
 */
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class WorkRequestToWorkOrderMobile
    {
	    public string TechnicianId { get; set; }
	    public string WorkRequestId { get; set; }
	    public List<AppCustomField> AppCustomsFields { get; set; }
    }
}
