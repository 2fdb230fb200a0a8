/*
 * Links an inventory and an inventory report by reference strings and carries an error list, which
 * the constructor creates empty so it is not null unless reassigned.
 */
using VELRIVIA.Common.Errors;
using System.Collections.Generic;

namespace VELRIVIA.Common.Format
{
    public class InventoryReportResponseResult
    {
        public InventoryReportResponseResult()
        {
            Errors = new List<GmPushObjectError>();
        }

        public IList<GmPushObjectError> Errors { get; set; }

        public string RefBackOfficeInventory { get; set; }

        public string RefInventoryReport { get; set; }
    }
}
