/*
 * Concrete work report meter model adding nothing to its abstract base.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class AppWorkReportMeterMobile : AppWorkReportMeterMobileAbstract
    {
    }
}
