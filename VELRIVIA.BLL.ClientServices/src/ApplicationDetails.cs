/*
 * Holds what is known about one inspected application: its process name, whether it is a known EMR
 * and whether it supports EHRi. These values are readable anywhere but can be set only inside this
 * assembly, alongside a patient context.
 */
using VELRIVIA.BO.CAPD;

namespace VELRIVIA.BLL.ClientServices
{
    public class ApplicationDetails
    {
        private string _processName;
        private bool _isKnownEMR;
        private CAPDPatientContext _patientContext;

        public bool SupportsEHRi
        {
            get { return _supportsEHRi; }
            internal set { _supportsEHRi = value; }
        }

        public string ProcessName
        {
            get { return _processName; }
            internal set { _processName = value; }
        }

        public bool IsKnownEMR
        {
            get { return _isKnownEMR; }
            internal set { _isKnownEMR = value; }
        }

        public CAPDPatientContext PatientContext
        {
            // Created on first read and cached, so this never returns null and later reads get the
            // same instance.
            get { return _patientContext ?? (_patientContext = new CAPDPatientContext()); }
        }
        
        private bool _supportsEHRi;
    }
}
