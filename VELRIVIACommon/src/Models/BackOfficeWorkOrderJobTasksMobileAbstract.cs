using VELRIVIA.Common.ModelsAbstractClass;
using SQLite;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for WorkOrderJobTasks. Contains mirage properties common to all application.
    /// Redefines the WorkOrderJobTask and WorkOrderJobTaskFile lists.
    /// </summary>
    /// <typeparam name="TWorkOrderJobTask">Type of WorkOrderJobTask</typeparam>
    /// <typeparam name="TJobTaskFile">Type of JobTaskFile</typeparam>
    public abstract class BackOfficeWorkOrderJobTasksMobileAbstract<TWorkOrderJobTask, TJobTaskFile> : WorkOrderJob
    {
        #region Properties

        /// <summary>
        /// List of tasks
        /// </summary>
        [Ignore]
        public List<TWorkOrderJobTask> Tasks { get; set; }


        /// <summary>
        /// List of Files
        /// </summary>
        [Ignore]
        public List<TJobTaskFile> Files { get; set; }

		/// <summary>
        /// Associated WO reference
        /// </summary>
        [JsonIgnore]
		[Indexed]
        public string RefWO { get; set; } = string.Empty;
        #endregion
    }

    
}
