using VELRIVIA.Common.ModelsAbstractClass;
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Single work order job task for the mirage model
    /// </summary>
    public class WorkOrderJobTask : BaseJobTask
    {
        #region Constructors

		/// <summary>
		/// Parameterless constructor needed by the ORM and by JSON deserialization.
		/// </summary>
		public WorkOrderJobTask()
		{
		}

	    #endregion

	    /// <summary>
	    /// Title
	    /// </summary>
	    public string Title { get; set; }

	    /// <summary>
	    /// Description
	    /// </summary>
	    public string Description { get; set; }

		/// <summary>
		/// Position displayed
		/// </summary>
		public string DisplayablePosition { get; set; }

		/// <summary>
		/// Number position
		/// </summary>
		public int Position { get; set; }

	    /// <summary>
		/// Job task type
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
	    public JobTaskType TaskType { get; set; }
	}
}
