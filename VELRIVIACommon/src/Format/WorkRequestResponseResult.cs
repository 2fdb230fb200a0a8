using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    /// <summary>
    /// Reply to a work request push; Errors may be null when the payload omits it.
    /// </summary>
    public class WorkRequestResponseResult
    {
        public string WorkRequestCode { get; set; }

        public string WorkRequestId { get; set; }

        public IList<GmPushObjectError> Errors { get; set; }
    }
}
