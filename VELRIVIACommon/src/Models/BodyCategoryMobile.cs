using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Mirage BodyCategory model
    /// </summary>
    public class BodyCategoryMobile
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
        [Unique(Name = "BodyCategoryUnique")]
        public string BodyId { get; set; } = string.Empty;

        /// <summary>
        /// Category identifier
        /// </summary>
        [Unique(Name = "BodyCategoryUnique")]
        public string CategoryId { get; set; } = string.Empty;
        #endregion
    }
}
