using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Base class for all application resource recipient part
    /// </summary>
    public abstract class ResourceWorkRequestRecipientMobile
    {
		#region Properties
		/// <summary>
		/// Recipient identifier
		/// </summary>
		public string RefRecipient { get; set; }

		/// <summary>
		/// Identifier
		/// </summary>
		[PrimaryKey]
		public string Id { get; set; }
	    #endregion
    }
}
