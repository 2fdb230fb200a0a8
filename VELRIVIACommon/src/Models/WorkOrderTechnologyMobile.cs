/*
 * Work order technology, authorized by default.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class WorkOrderTechnologyMobile : BaseMobile
    {
        public bool IsAuthorized { get; set; } = true;
    }
}
