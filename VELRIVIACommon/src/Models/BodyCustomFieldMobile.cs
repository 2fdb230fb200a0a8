using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Mirage BodyCustomField model
    /// </summary>
    public class BodyCustomFieldMobile
    {
        #region Properties

        /// <summary>
        /// Identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Body identifier
        /// </summary>
        [Unique(Name = "BodyCustomFieldUnique")]
        public string RefBody { get; set; } = string.Empty;

        /// <summary>
        /// CustomField identifier
        /// </summary>
        [Unique(Name = "BodyCustomFieldUnique")]
        public string RefCustomField { get; set; } = string.Empty;
        #endregion
    }
}
