using SQLite;
using System;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class. Contains mirage properties common to all applications.
    /// </summary>
    public abstract class PartStockMobile
    {
        #region Properties

        /// <summary>
        /// Object identifier - Local only
        /// </summary>
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

		/// <summary>
		/// Part identifier
		/// </summary>
		[JsonIgnore]
		[Unique(Name = "UnicityPartStock")]
		public string PartId { get; set; } = null;

		/// <summary>
		/// Store identifier
		/// </summary>
		[Unique(Name = "UnicityPartStock")]
		public string StoreId { get; set; } = string.Empty;

		/// <summary>
		/// Storage location
		/// </summary>
		public string StorageLocationId { get; set; } = null;

        /// <summary>
        /// The part stock has stock management
        /// </summary>
        public bool StockManagement { get; set; }

        /// <summary>
        /// VAC safety quantity
        /// </summary>
        public decimal Vac { get; set; }

        /// <summary>
        /// Unit identifier for VAC
        /// </summary>
        public string UnitId { get; set; }
        #endregion
    }
}
