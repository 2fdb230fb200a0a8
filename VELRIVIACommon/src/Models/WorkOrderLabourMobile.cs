using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for WorkOrderLabour. Contains mirage properties common to all application.
	/// </summary>
	public abstract class WorkOrderLabourMobile
    {
        #region Properties

        /// <summary>
        /// Object identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// True if acheived
        /// </summary>
        public bool IsAchieved { get; set; }

        /// <summary>
        /// Technician identifier
        /// </summary>
        public string TechnicianId { get; set; }

        /// <summary>
        /// Category identifier
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// Begin date and time
        /// </summary>
        public DateTimeOffset BeginDateTime { get; set; }
        #endregion
    }
}
