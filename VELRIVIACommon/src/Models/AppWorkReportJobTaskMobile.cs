/*
 * Concrete work report job task model, generic over the work order job task type.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class AppWorkReportJobTaskMobile<TWorkOrderJobTask> : AppWorkReportJobTasksMobileAbstract<TWorkOrderJobTask>
    {
    }
}
