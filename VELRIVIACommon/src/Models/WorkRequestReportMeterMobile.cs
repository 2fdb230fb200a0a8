/*
 * Concrete work request report meter model adding nothing to its abstract base.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class WorkRequestReportMeterMobile : WorkRequestReportMeterMobileAbstract
    {
    }
}
