/*
 * Returns a work request's code and id together with an error list that stays null until assigned.
 */
using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class AppWorkRequestResponseResult
    {
        public string AppWorkRequestCode { get; set; }

        public string AppWorkRequestId { get; set; }

        public IList<GmPushObjectError> Errors { get; set; }
    }
}
