using VELRIVIA.Common.ModelsAbstractClass;
using SQLite;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Report on a work request. Generic over the meter type so each application can plug in its
    /// own meter model.
    /// </summary>
    public class AppWorkRequestReportMobile<TMeter> : BaseReportAbstract 
        where TMeter : WorkRequestReportMeterMobile
    {
        public string WRequestId { get; set; }
        public string TypeId { get; set; }

        /// <summary>
        /// Flag to close the work request (after an evaluation for example).
        /// </summary>
        public bool WRequestClosure { get; set; } = false;

        /// <summary>
        /// Not stored in the report's table; meters are kept in their own table.
        /// </summary>
        [Ignore]
        /// <summary>
        /// Meters of the report
        /// </summary>
        public List<TMeter> Meters { get; set; } = new List<TMeter>();
    }
}
