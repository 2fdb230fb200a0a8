using System.Collections.Generic;
using SQLite;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Mirage store model
	/// </summary>
	public abstract class StoreMobile<TBody> where TBody : StoreBodyMobile
    {
		#region Constructors
		#endregion

		#region Properties

		/// <summary>
		/// Identifier
		/// </summary>
		[PrimaryKey]
		public string Id { get; set; }

		/// <summary>
		/// Code
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// Name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// List of bodies
		/// </summary>
		[Ignore]
		public IList<TBody> Bodies { get; set; } = new List<TBody>();


		#endregion

	}
}
