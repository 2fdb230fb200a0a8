using Nuance.EHRi;

namespace VELRIVIA.BLL.ClientServices
{
    public static class Extensions
    {
        public static bool HasOnlyMRN(this EhrContext ec)
        {
            //we have an EhrContext (not empty)
            //AND that EhrContext has a Patient element
            //AND this Patient coul be "empty" too
            if (!ec.IsEmpty() && ec.Patient != null)
            {
                //PatientId or MRN is not empty
                if (string.IsNullOrWhiteSpace(ec.Patient.PatientId))
                {
                    return false;
                }
                // "MRN only" means there is no visit ID and no patient first name; a missing Visit
                // or Name counts the same as blank.
                return ((ec.Visit == null || string.IsNullOrWhiteSpace(ec.Visit.VisitId)) && (ec.Patient.Name == null || string.IsNullOrWhiteSpace(ec.Patient.Name.First)));
            }
            return false;
        }
    }
}
