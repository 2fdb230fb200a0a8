/*
 * Carries a validity flag, a decimal quantity and a list of object errors, which stays null until
 * assigned.
 */
using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class AppMovementResponseResult
    {
        public IList<GmPushObjectError> Errors { get; set; }

        public bool IsValid { get; set; }

        public decimal Quantity { get; set; }
    }
}
