using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    /// <summary>
    /// Reply to a work request report push; Errors is not initialised and may be null.
    /// </summary>
    public class WorkRequestReportResponseResult
    {
        public string WorkRequestReportCode { get; set; }

        public string WorkRequestReportId { get; set; }

        public IList<GmPushObjectError> Errors { get; set; }
    }
}
