/*
 * Concrete back-office work order that pins each type parameter of the abstract base to a concrete
 * child model. Two extra parameters, the work order job task and job task file types, are not
 * passed to the base; they exist only so the job task constraint can name its own generic
 * arguments.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class WorkOrderMobile<TPart, TLabour, TState, TFile, TRelatedFile, TJobTask
                                , TWorkOrderJobTask, TJobTaskFile, TMeter, TBackOfficeSignature, TTask>
        : BackOfficeWorkOrderMobileAbstract<TPart, TLabour, TState, TFile, TRelatedFile
                                            , TJobTask, TMeter, TBackOfficeSignature, TTask>
        where TPart : BackOfficeResourcePart
        where TLabour : BackOfficeWorkOrderLabourMobile
        where TState : AllowedStateMobile
        where TFile : BackOfficeWorkOrderFileMobile
        where TRelatedFile : BackOfficeWorkOrderRelatedFileMobile
        where TJobTask : BackOfficeWorkOrderJobTaskMobile<TWorkOrderJobTask, TJobTaskFile>
        where TMeter : BackOfficeWorkOrderMeterMobile
        where TBackOfficeSignature : BackOfficeWorkOrderSignatureMobile
        where TTask : BackOfficeWorkOrderTaskMobile
    {
    }
}
