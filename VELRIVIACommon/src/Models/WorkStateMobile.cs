/*
 * A work state that is not archived by default.
 */
namespace VELRIVIA.Common.Models
{
    public class WorkStateMobile : BaseMobile
    {
        public bool IsArchived { get; set; } = false;
    }
}
