using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for Meter. Contains mirage properties common to all application.
	/// </summary>
	public abstract class WorkRequestReportMeterMobileAbstract : MeterMobileAbstract
	{
		#region Properties

		/// <summary>
		/// Is user edited the meter on his report
		/// </summary>
		public bool IsEdited { get; set; } = false;

		/// <summary>
		/// Associated WorkRequestReport reference
		/// </summary>
		[JsonIgnore]
		[Indexed]
		[Unique(Name = "MeterAssetUnicity")]
		public string RefWReqReport { get; set; } = string.Empty;
        #endregion
    }
}
