using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Represents the Mirage parameter object
    /// </summary>
    public class PaginatedCountParams
    {
        #region Properties

        /// <summary>
        /// Last sync date
        /// </summary>
        public DateTimeOffset? LastSyncDate { get; set; }

        /// <summary>
        /// Filter by last modification date
        /// </summary>
        public DateTimeOffset NotModifiedAfterDate { get; set; }

        /// <summary>
        /// List of workorderstates to filter upon
        /// </summary>
        public List<string> StateIds { get; set; }

		/// <summary>
        /// Limte to WR that have their list of recipients containing the connected user.
        /// </summary>
		public bool ImRecipient { get; set; }
        #endregion
    }
}
