/*
 * Splits meter and measure inputs into failed entries, each an error object, and successful
 * entries kept as plain strings; all four lists start null.
 */
using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class ReadableInputResponseResult
    {
        public IList<GmPushObjectError> FailedInputMeasures { get; set; }

        public IList<GmPushObjectError> FailedInputMeters { get; set; }

        public IList<string> SuccessfullInputsMeasures { get; set; }

        public IList<string> SuccessfullInputsMeters { get; set; }
    }
}
