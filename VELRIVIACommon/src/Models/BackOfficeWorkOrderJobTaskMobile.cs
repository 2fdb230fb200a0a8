/*
 * Concrete work order job task model, generic over the job task and file types.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkOrderJobTaskMobile<TWorkOrderJobTask, TJobTaskFile> : BackOfficeWorkOrderJobTasksMobileAbstract<TWorkOrderJobTask, TJobTaskFile>
    {
    }
}
