/*
 * Pairs two reference strings with an error list; the constructor creates an empty list, so
 * callers can add errors without a null check.
 */
using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class AppWorkReportResponseResult
    {
        public AppWorkReportResponseResult()
        {
            Errors = new List<GmPushObjectError>();
        }

        public IList<GmPushObjectError> Errors { get; set; }

        public string RefWo { get; set; }

        public string RefWr { get; set; }
    }
}
