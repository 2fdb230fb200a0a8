using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SQLite;
using System;
using System.Collections.Generic;
using VELRIVIA.Common.Enums;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Custom field definition with its value. Only one of ValueDate, ValueDouble and ValueString
    /// is expected to hold the value, depending on layout.
    /// </summary>
    public class CustomFieldMobile
    {
        public string Description { get; set; }
        /// <summary>
        /// Enums are written as names, not numbers, so reordering enum members keeps the JSON
        /// stable.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public EntityType? EntityType { get; set; }
        public string Id { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public LayoutType LayoutType { get; set; }
        public string ObjectId { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// Starts as an empty list so callers can add items without a null check.
        /// </summary>
        public List<BaseMobile> ListNewItems { get; set; } = new List<BaseMobile>();
        public string RefBody { get; set; }
        /// <summary>
        /// Empty rather than null when the field has no parent.
        /// </summary>
        public string RefParent { get; set; } = string.Empty;
        public bool Required { get; set; }
        public string Title { get; set; }
        public DateTime? ValueDate { get; set; }
        public double? ValueDouble { get; set; }
        public string ValueString { get; set; }
        /// <summary>
        /// Defaults to the back office when the JSON leaves it out.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public DataSourceTypeListCustomField DataSourceList { get; set; } = DataSourceTypeListCustomField.BackOffice;
    }

    /// <summary>
    /// Id and value pair sent when a custom field is filled in.
    /// </summary>
    public class AppCustomField
    {
        #region Properties
        public string Id { get; set; }

		/// <summary>
		/// Value, can be a String, a Boolean, or a DateTime
		/// </summary>
		public object Value { get; set; }
        #endregion
    }

    /// <summary>
    /// Result of a work request to work order conversion.
    /// </summary>
    public class WRToWOMobile
    {
        #region Properties

        /// <summary>
        /// If yes, deletes the Converted WR and all it's children. If No, sets the conversion flag to false.
        /// </summary>
        public bool ConversionOk { get; set; }

        /// <summary>
        /// Additional Customfields for work order which not shown in CustomFields of WR
        /// </summary>
        public List<CustomFieldMobile> CustomsFields { get; set; }

        /// <summary>
        /// Generated work order code for reference
        /// </summary>
        public string RefWo { get; set; }

        /// <summary>
        /// Work request code
        /// </summary>
        public string RefWr { get; set; }

        #endregion
    }
}
