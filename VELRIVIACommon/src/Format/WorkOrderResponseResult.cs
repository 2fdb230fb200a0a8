/*
 * Carries a batch of fully typed work orders and a list of strings for deleted work orders, both
 * null until assigned.
 */
using VELRIVIA.Common.Models;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class WorkOrderResponseResult
    {
        public IList<string> DeletedWorkOrders { get; set; }

        /// <summary>
        /// The sixth type argument is the job task model closed over the same job task and job task
        /// file types passed right after it, which the work order model's constraint requires to
        /// match.
        /// </summary>
        public IList<WorkOrderMobile<WorkOrderPartMobile, BackOfficeWorkOrderLabourMobile,
                                     AllowedStateMobile, BackOfficeWorkOrderFileMobile,
                                     BackOfficeWorkOrderRelatedFileMobile, BackOfficeWorkOrderJobTaskMobile<WorkOrderJobTask, BackOfficeWorkOrderJobTaskFileMobile>,
                                     WorkOrderJobTask, BackOfficeWorkOrderJobTaskFileMobile,
                                     BackOfficeWorkOrderMeterMobile, BackOfficeWorkOrderSignatureMobile,
                                     BackOfficeWorkOrderTaskMobile>> WorkOrders { get; set; }
    }
}
