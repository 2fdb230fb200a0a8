/*
 * Closes the back-office work order base over its twelve type parameters, adding no members of its
 * own. Ten are passed straight to the base; TWorkOrderJobTask and TJobTaskFile are there only to
 * constrain TJobTask. The where clauses pin those ten to specific model types, such as the
 * back-office technician or the user-in-line record.
 */
using VELRIVIA.Common.Enums;
using VELRIVIA.Common.ModelsAbstractClass;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class WorkOrderMobile<TPart, TTechnician, TState, TFile, TRelatedFile, TJobTask, TWorkOrderJobTask, TJobTaskFile, TMeter, TBackOfficeSignature, TTask, TUser> 
        : BackOfficeWorkOrderMobileAbstract<TPart, TTechnician, TState, TFile, TRelatedFile, TJobTask, TMeter, TBackOfficeSignature, TTask, TUser>
        where TPart : BackOfficeResourcePart
        where TTechnician : BackOfficeResourceTechnicianMobile
        where TState : AllowedStateMobile
        where TFile : BackOfficeWorkOrderFileMobile
        where TRelatedFile : BackOfficeWorkOrderRelatedFileMobile
        where TJobTask : BackOfficeWorkOrderJobTaskMobile<TWorkOrderJobTask, TJobTaskFile>
        where TMeter : BackOfficeWorkOrderMeterMobile
        where TBackOfficeSignature : BackOfficeWorkOrderSignatureMobile
        where TTask : BackOfficeWorkOrderTaskMobile
        where TUser : UserInWorkOrdersLine

    {
        public WorkOrderMobile()
        {

        }
    }
}
