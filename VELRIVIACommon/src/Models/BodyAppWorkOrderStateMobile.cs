using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Mirage BodyAppWorkOrderState model (data sended by BackOffice)
    /// </summary>
    public class BodyAppWorkOrderStateMobile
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
        [Unique(Name = "BodyAppWorkOrderStateUnique")]
        public string RefBody { get; set; } = string.Empty;

        /// <summary>
        /// AppWorkOrderState identifier
        /// </summary>
        [Unique(Name = "BodyAppWorkOrderStateUnique")]
        public string RefState { get; set; } = string.Empty;
        #endregion
    }
}
