using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// AssetIntervention for background sync
	/// </summary>
	public class BackOfficeAssetInterventionMobile
	{
		#region Properties

		/// <summary>
		/// Work request Code
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Expected end date
		/// </summary>
		[Ignore]
		public virtual DateTimeOffset? EndDate { get; set; }

		/// <summary>
		/// Id work request
		/// </summary>
		[PrimaryKey]
		public string Id { get; set; } = Guid.NewGuid().ToString();

		/// <summary>
		/// State identifier
		/// </summary>
		public string StateId { get; set; }

		/// <summary>
		/// Title of worrequest for notification
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Type identifier
		/// </summary>
		public string TypeId { get; set; }

		/// <summary>
		/// Technology identifier
		/// </summary>
		public string TechnologyId { get; set; }

		/// <summary>
		/// Id of the last technician assigned to the workrequest
		/// </summary>
		public string LastTechnicianId { get; set; }

		#endregion
	}
}
