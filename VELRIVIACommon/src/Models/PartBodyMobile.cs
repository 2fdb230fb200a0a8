using SQLite;
using System;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class. Contains mirage properties common to all applications.
	/// </summary>
	public abstract class PartBodyMobile
	{
		#region Properties
		/// <summary>
		/// Identifier - Local only
		/// </summary>
		[PrimaryKey]
		[JsonIgnore]
		public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Body identifier
        /// </summary>
        [Unique(Name = "UnicityPartBody")]
		public string RefBody { get; set; } = string.Empty;

        /// <summary>
        /// Part identifier
        /// </summary>
        [JsonIgnore]
		[Unique(Name = "UnicityPartBody")]
		public string RefPart { get; set; } = string.Empty;
        #endregion
    }
}
