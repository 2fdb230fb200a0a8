using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for Meter. Contains mirage properties common to all application.
    /// </summary>
    public abstract class BackOfficeWorkOrderMeterMobileAbstract : MeterMobileAbstract
    {
        #region Properties

        /// <summary>
        /// Associated WO reference. 
        /// </summary>
        [JsonIgnore]
        [Indexed]
		[Unique(Name = "MeterAssetUnicity")]
		public string RefWO { get; set; } = string.Empty;
        #endregion
    }
}
