using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Mirage BodyCause model
    /// </summary>
    public class BodyCauseMobile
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
        public string BodyId { get; set; } = string.Empty;

        /// <summary>
        /// Cause identifier
        /// </summary>
        public string CauseId { get; set; } = string.Empty;
        #endregion
    }
}
