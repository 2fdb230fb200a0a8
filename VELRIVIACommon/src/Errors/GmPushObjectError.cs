namespace VELRIVIA.Common.Errors
{
    /// <summary>
    /// Error reported by the back office for one pushed object.
    /// </summary>
    public class GmPushObjectError : IGmError
    {
        public GmErrorLevel ErrorLevel { get; set; }

        public GmErrorSubtype ErrorSubtype { get; set; }

        public GmErrorType ErrorType { get; set; }

        public string Message { get; set; }

        public bool ShowMessage { get; set; }
    }
}
