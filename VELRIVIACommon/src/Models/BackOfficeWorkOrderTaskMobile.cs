/*
 * Concrete work order task model adding nothing to its abstract base.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkOrderTaskMobile : BackOfficeWorkOrderTaskMobileAbstract
    {
    }
}
