/*
 * Concrete work report type that binds every type parameter of AppWorkReportMobileAbstract to an
 * application model class; it adds no members of its own.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// TWorkOrderJobTask is not passed to the base class; it only constrains TJobTask.
    /// </summary>
    public class AppWorkReportMobile<TJobTask, TWorkOrderJobTask, TMeter, TNewPart, TPart, TNewLabour, TLabour, TTask> 
        : AppWorkReportMobileAbstract<TJobTask, TMeter, TNewPart, TPart, TNewLabour, TLabour, TTask>
        where TJobTask : AppWorkReportJobTaskMobile<TWorkOrderJobTask>
        where TMeter : AppWorkReportMeterMobile
        where TNewPart : AppResourcePart
        where TPart : AppResourcePart
        where TNewLabour : AppWorkOrderLabourMobile
        where TLabour : AppWorkOrderLabourMobile
        where TTask : AppWorkReportTaskMobile
    { }
}
