/*
 * Returns a work order's code and id together with an error list that stays null until assigned.
 */
using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class AppWorkOrderResponseResult
    {
        public string AppWorkOrderCode { get; set; }

        public string AppWorkOrderId { get; set; }

        public IList<GmPushObjectError> Errors { get; set; }
    }
}
