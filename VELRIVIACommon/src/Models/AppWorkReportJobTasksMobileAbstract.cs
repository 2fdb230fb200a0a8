using SQLite;

using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for WorkOrderJobTasks. Contains mirage properties common to all application.
    /// Redefines the WorkOrderJobTask list.
    /// </summary>
    /// <typeparam name="TWorkOrderJobTask">Type of WorkOrderJobTask</typeparam>
    public abstract class AppWorkReportJobTasksMobileAbstract<TWorkOrderJobTask> : WorkOrderJob
    {
        #region Properties

        /// <summary>
        /// List of tasks
        /// </summary>
        [Ignore]
        public List<TWorkOrderJobTask> Tasks { get; set; }

		/// <summary>
		/// Associated WR reference
		/// </summary>
        [JsonIgnore]
		[Indexed]
        public string RefWR { get; set; } = string.Empty;
		#endregion
	}
}
