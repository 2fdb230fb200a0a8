using VELRIVIA.Common.ModelsAbstractClass;
using SQLite;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Work order job mirage model
    /// </summary>
    public class WorkOrderJob
    {
		#region Properties

	    /// <summary>
	    /// Identifier
	    /// </summary>
	    [PrimaryKey]
	    public string Id { get; set; }

	    /// <summary>
	    /// Code
	    /// </summary>
	    public string Code { get; set; }

	    /// <summary>
	    /// Description
	    /// </summary>
	    public string Description { get; set; }

	    /// <summary>
	    /// Linked job tasks for the mirage model
	    /// </summary>
	    [Ignore]
	    public List<WorkOrderJobTask> JobTasks { get; set; }

	    /// <summary>
	    /// Identifies if this job has a related work model
	    /// </summary>
	    public bool HasWorkModel { get; set; } = false;
		#endregion
	}
}
