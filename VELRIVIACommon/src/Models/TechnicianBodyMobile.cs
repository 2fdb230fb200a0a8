using SQLite;
using System;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class. Contains mirage properties common to all applications.
    /// </summary>
    public abstract class TechnicianBodyMobile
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
		[Unique(Name = "UnicityTechnicianBody")]
        public string RefBody { get; set; } = string.Empty;

		/// <summary>
		/// Technician identifier
		/// </summary>
		[JsonIgnore]
		[Unique(Name = "UnicityTechnicianBody")]
		public string RefTechnician { get; set; } = string.Empty;
        #endregion
    }
}
