/*
 * Concrete work order meter model adding nothing to its abstract base.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkOrderMeterMobile : BackOfficeWorkOrderMeterMobileAbstract
    {
    }
}
