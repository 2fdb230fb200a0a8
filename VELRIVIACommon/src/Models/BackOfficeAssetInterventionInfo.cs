/*
 * Summarises an asset's state together with its last and next work orders by id, code, name, work
 * type and state, plus the technician for the last one. The two dates are nullable, so a missing
 * date reads as null; SQLite ignores them, and they are virtual so a subclass can override them.
 */
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetInterventionInfo
    {
        public string AssetStateId { get; set; }

        public string LastWorkOrderId { get; set; }

        public string LastWorkOrderCode { get; set; }

        public string LastWorkOrderName { get; set; }

        [Ignore]
        public virtual DateTimeOffset? LastWorkOrderEndDate { get; set; }

        public string LastWorkOrderWorkTypeId { get; set; }

        public string LastWorkOrderTechnicianId { get; set; }

        public string LastWorkOrderWorkStateId { get; set; }

        public string NextWorkOrderId { get; set; }

        public string NextWorkOrderCode { get; set; }

        public string NextWorkOrderName { get; set; }

        [Ignore]
        public virtual DateTimeOffset? NextWorkOrderDate { get; set; }

        public string NextWorkOrderWorkTypeId { get; set; }

        public string NextWorkOrderWorkStateId { get; set; }
    }
}
