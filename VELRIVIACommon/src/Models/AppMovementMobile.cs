using VELRIVIA.Common.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Movement mirage model (IT Tablet)
    /// </summary>
    public class AppMovementMobile
    {
        #region Properties
        /// <summary>
        /// Associated or generated identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

		/// <summary>
		/// Part identifier
		/// </summary>
		public string PartId { get; set; }

		/// <summary>
		/// Store identifier
		/// </summary>
		public string StoreId { get; set; }

		/// <summary>
		/// Storage location identifier (null if unused)
		/// </summary>
		public string StorageLocationId { get; set; }

		/// <summary>
		/// Associated or generated reference work order
		/// </summary>
		public string RefWorkOrder { get; set; }

		/// <summary>
		/// Associated cost center's reference for movements not linked to a work order (null in all other cases)
		/// </summary>
		public string RefCostCenter { get; set; }

        /// <summary>
        /// Associated or generated cost center identifier
        /// Do not send this property to backoffice, as its a comodity to compute depracted properties.
        /// </summary>
        [JsonIgnore]
        public string CostCenterId { get; set; }

        /// <summary>
        /// Associated or generated asset reference
        /// </summary>
        public string RefAsset { get; set; }

        /// <summary>
        /// Associated or generated asset identifier
        /// Do not send this property to backoffice, as its a comodity to compute depracted properties.
        /// </summary>
        [JsonIgnore]
        public string AssetId { get; set; }

        /// <summary>
        /// Associated or generated component reference
        /// </summary>
        public string RefComponent { get; set; }

        /// <summary>
        /// Associated or generated component identifier
        /// Do not send this property to backoffice, as its a comodity to compute depracted properties.
        /// </summary>
        [JsonIgnore]
        public string ComponentId { get; set; }

        /// <summary>
        /// Associated or generated work type reference
        /// </summary>
        public string RefWorkType { get; set; }

		/// <summary>
		/// Quantity
		/// </summary>
		public decimal Quantity { get; set; }

		/// <summary>
		/// Comment
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// Given or generated object body id
		/// </summary>
		public string BodyId { get; set; }

		/// <summary>
		/// Creation date and time
		/// </summary>
		[Ignore]
		public DateTimeOffset CreationDateTime { get; set; }

		/// <summary>
		/// Type of movement
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public AppMovementType MovementType { get; set; }

        /// <summary>
        /// Recalculate difference quantity
        /// </summary>
        public bool RecalculateVac { get; set; }

        /// <summary>
        /// Part price
        /// </summary>
        public decimal Price { get; set; }
        #endregion
    }
}
