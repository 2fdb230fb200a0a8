/*
 * Inventory part types.
 */
using System;
using SQLite;

namespace VELRIVIA.Common.Models.Inventory
{
    public class InventoryReportPartMobile : ResourceInventoryPartMobile
    {
    }

    /// <summary>
    /// Adds a location name and part reference to the shared part fields.
    /// </summary>
    public class BackOfficeInventoryPartMobile : ResourceInventoryPartMobile
    {
        public string LocationName { get; set; }

        public string RefPart { get; set; } = string.Empty;
    }

    /// <summary>
    /// Base for inventory parts. Id has no default and starts null. ReadingQuantity is nullable, so
    /// it can be left without a value.
    /// </summary>
    public abstract class ResourceInventoryPartMobile
    {
        [PrimaryKey]
        public string Id { get; set; }

        public decimal? ReadingQuantity { get; set; }

        /// <summary>
        /// Ignored by SQLite, so the reading date isn't stored with the row.
        /// </summary>
        [Ignore]
        public virtual DateTimeOffset? ReadingDate { get; set; }
    }
}
