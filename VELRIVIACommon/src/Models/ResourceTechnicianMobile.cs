/*
 * Models a technician assigned to a work item, with one subclass for due and real intervention
 * times and another for a time difference.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public abstract class ResourceTechnicianMobile
    {
        public bool Achieved { get; set; }

        public string RefTechnician { get; set; }

        /// <summary>
        /// Unlike the GUID keys of other models, this has no default value.
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }
    }

    public class BackOfficeResourceTechnicianMobile : ResourceTechnicianMobile
    {
        public decimal DueInterventionTime { get; set; }

        public decimal RealInterventionTime { get; set; }
    }

    public class AppResourceTechnicianMobile : ResourceTechnicianMobile
    {
        public decimal InterventionTimeDifferenceQuantity { get; set; }
    }
}
