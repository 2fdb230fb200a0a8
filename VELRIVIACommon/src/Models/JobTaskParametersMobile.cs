using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Work order job task configuration parameters
    /// </summary>
    public abstract class JobTaskParametersMobile
    {
        #region Properties

        /// <summary>
        /// True if a warning must be sent while a task is invalid.
        /// </summary>
        public bool WarnOnInvalidTask { get; set; }

        /// <summary>
        /// List of work order states identifiers on which a warn must be displayed. Null if no specific state.
        /// </summary>
        public string WorkOrderStatesForWarn { get; set; }
        #endregion
    }
}
