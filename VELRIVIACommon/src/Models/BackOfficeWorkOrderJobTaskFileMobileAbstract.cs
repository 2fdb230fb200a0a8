using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for WorkOrderJobTaskFile. Contains mirage properties common to all application.
    /// </summary>
    public abstract class BackOfficeWorkOrderJobTaskFileMobileAbstract : BaseWorkOrderFileMobileAbstract
    {
        #region Properties

        /// <summary>
        /// Job task identifier
        /// </summary>
        [JsonIgnore]
        [Indexed]
        public string RefJobTask { get; set; } = string.Empty;
        #endregion
    }
}
