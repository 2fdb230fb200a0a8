using SQLite;

using System.Threading.Tasks;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for Task. Contains mirage properties common to all application.
	/// </summary>
	public abstract class AppWorkReportTaskMobileAbstract : TaskMobileAbstract
    {
        #region Properties

        /// <summary>
        /// Associated WR reference
        /// </summary>
        [JsonIgnore]
        [Indexed]
        public string RefWR { get; set; } = string.Empty;
        #endregion
    }

}
