/*
 * Back-office inventory header, carrying store, body and sharing data on top of the inherited
 * state and part list.
 */
using System;
using SQLite;

namespace VELRIVIA.Common.Models.Inventory
{
    public class BackOfficeInventoryMobile<TPart> : ResourceInventoryMobile<TPart>
        where TPart : BackOfficeInventoryPartMobile
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string StoreName { get; set; }

        public string StoreId { get; set; }

        public string BodyId { get; set; }

        public bool SharedData { get; set; }

        /// <summary>
        /// Marked Ignore, so SQLite stores no column for it and it isn't persisted with the row.
        /// </summary>
        [Ignore]
        public virtual DateTimeOffset CreationDate { get; set; }
    }
}
