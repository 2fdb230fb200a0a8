using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for WorkOrderFile. Contains mirage properties common to all application.
	/// </summary>
	public abstract class BaseWorkOrderFileMobileAbstract : DownloadedFileMobileAbstract
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor, so the ORM and the JSON serializer can create derived types.
        /// </summary>
        public BaseWorkOrderFileMobileAbstract()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Work order identifier
        /// </summary>
        [JsonIgnore]
        [Indexed]
        public string RefWO { get; set; } = string.Empty;
        #endregion
    }
}
