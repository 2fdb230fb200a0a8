/*
 * Three result shapes for work request outcomes, each pairing a validity flag and an error list
 * with identifying strings: the resulting work order's code and title, the validated request's
 * code, or the request and recipient ids.
 */
using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class WorkRequestToWorkOrderResponseResult
    {
        public IList<GmPushObjectError> Errors { get; set; }

        public bool IsValid { get; set; }

        public string WorkOrderCode { get; set; }

        public string WorkOrderTitle { get; set; }
    }

    public class WorkRequestValidationResponseResult
    {
        public IList<GmPushObjectError> Errors { get; set; }

        public bool IsValid { get; set; }

        public string WorkRequestCode { get; set; }
    }

    /// <summary>
    /// Unlike the two classes above, this one reports ids rather than codes, for both the work
    /// request and its recipient.
    /// </summary>
    public class WorkRequestUpdateRecipientResponseResult
    {
        public IList<GmPushObjectError> Errors { get; set; }

        public bool IsValid { get; set; }

        public string WorkRequestId { get; set; }

        public string RecipientId { get; set; }
    }
}
