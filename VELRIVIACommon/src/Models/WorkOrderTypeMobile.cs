/*
 * Work order type, authorized by default.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class WorkOrderTypeMobile : BaseMobile
    {
        public bool IsAuthorized { get; set; } = true;
    }
}
