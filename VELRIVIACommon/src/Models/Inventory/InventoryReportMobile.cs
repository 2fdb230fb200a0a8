/*
 * Shared shape for inventories: a state reference and a list of parts.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models.Inventory
{
    public abstract class ResourceInventoryMobile<TPart>
    {
        public string RefState { get; set; } = string.Empty;

        /// <summary>
        /// Marked Ignore, so parts aren't saved with the inventory row and must be stored on their
        /// own.
        /// </summary>
        [Ignore]
        public List<TPart> Parts { get; set; } = new List<TPart>();
    }

    /// <summary>
    /// An inventory report tied to a back-office inventory. It gets a new GUID key.
    /// </summary>
    public class InventoryReportMobile<TPart> : ResourceInventoryMobile<TPart>
        where TPart : InventoryReportPartMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string RefBackOfficeInventory { get; set; } = string.Empty;

        /// <summary>
        /// Ignored by SQLite, so the begin date isn't stored with the row.
        /// </summary>
        [Ignore]
        public virtual DateTimeOffset BeginDate { get; set; }
    }
}
