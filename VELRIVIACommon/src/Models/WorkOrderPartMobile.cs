/*
 * Concrete work order part adding nothing to the back-office resource part base.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class WorkOrderPartMobile : BackOfficeResourcePart
    {
    }
}
