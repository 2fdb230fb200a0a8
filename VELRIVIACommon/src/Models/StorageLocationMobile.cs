using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Mirage storage location model
    /// </summary>
    public abstract class StorageLocationMobile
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
		/// Name
		/// </summary>
		public string Name { get; set; }


		#endregion

	}
}
