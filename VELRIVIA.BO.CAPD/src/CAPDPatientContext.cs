using System;

namespace VELRIVIA.BO.CAPD
{
    /// <summary>
    /// Holds the patient and document context exchanged between components. All members are
    /// settable strings with no validation, so any of them may be null.
    /// </summary>
    public class CAPDPatientContext
    {
        /// <summary>
        /// gets or sets the unique patient identifier
        /// </summary>
        public string MRN { get; set; }

        /// <summary>
        /// gets or sets the patient visit identifier
        /// </summary>
        public string VisitID { get; set; }

        /// <summary>
        /// gets or sets the facility name to which the patient belongs
        /// </summary>
        public string Facility { get; set; }
        public String PatientFirstName { get; set; }
        public String PatientLastName { get; set; }
        public String DocumentSource { get; set; }
        public String Author { get; set; }
    }
}
