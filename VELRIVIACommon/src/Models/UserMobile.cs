/*
 * A user with a supervisor flag, an own-work-order limit and requester and technician links.
 */
namespace VELRIVIA.Common.Models
{
    public class UserMobile : BaseUserMobile
    {
        public bool IsSupervisor { get; set; }

        public bool OnlyItsWorkOrder { get; set; } = false;

        public string RequesterId { get; set; } = string.Empty;

        /// <summary>
        /// Starts null, while RequesterId starts empty.
        /// </summary>
        public string TechnicianId { get; set; }
    }
}
