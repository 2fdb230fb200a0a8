using SQLite;
using System.Threading.Tasks;
using VELRIVIA.Common.Enums;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for Task. Contains mirage properties common to all application.
	/// </summary>
	public abstract class BackOfficeWorkOrderTaskMobileAbstract : TaskMobileAbstract
    {
        #region Properties

        /// <summary>
        /// Associated WO reference
        /// </summary>
        [JsonIgnore]
        [Indexed]
        public string RefWO { get; set; } = string.Empty;
        #endregion
    }

    
}
