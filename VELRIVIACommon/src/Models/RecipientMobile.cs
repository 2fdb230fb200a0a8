using SQLite;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class. 
    /// Contains mirage recipients common to all applications.
    /// </summary>
    public abstract class RecipientMobile<TBody>
    	where TBody : RecipientBodyMobile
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
