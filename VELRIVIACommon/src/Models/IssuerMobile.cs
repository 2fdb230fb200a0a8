using SQLite;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Issuer with its bodies. Id has no default, so it must be set before the row is inserted as
    /// primary key. Bodies are ignored by the ORM and stored in their own table.
    /// </summary>
    public abstract class IssuerMobile<TBody>
        where TBody : IssuerBodyMobile
    {
        #region Properties

        /// <summary>
        /// Identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

		/// <summary>
		/// First name
		/// </summary>
		public string FirstName { get; set; } = string.Empty;

        /// <summary>
        /// Last name
        /// </summary>
        public string LastName { get; set; } = string.Empty;

        /// <summary>
        /// List of social organisations bodies
        /// </summary>
        [Ignore]
        public IList<TBody> Bodies { get; set; } = new List<TBody>();

		#endregion
	}
}
