/*
 * Links a work request to a work order by id, code, name and state, with a generated key; the due
 * start date is ignored by SQLite and virtual so a subclass can override it.
 */
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkRequestWorkOrder
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string WorkOrderId { get; set; }

        public string WorkOrderCode { get; set; }

        [Ignore]
        public virtual DateTimeOffset WorkOrderDueStartDate { get; set; }

        public string WorkOrderName { get; set; }

        public string WorkOrderStateId { get; set; }

        public string WorkRequestId { get; set; }
    }
}
