using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for Meter. Contains mirage properties common to all application.
	/// </summary>
	public abstract class WorkRequestMeterMobileAbstract : MeterMobileAbstract
	{
		#region Properties

		/// <summary>
		/// Associated WorkRequest reference
		/// </summary>
		[JsonIgnore]
		[Indexed]
		[Unique(Name = "MeterAssetUnicity")]
		public string RefWReq { get; set; } = string.Empty;
		#endregion
	}
}
