namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// BackOffice version for WorkOrderLabour class
    /// </summary>
    public class BackOfficeWorkOrderLabourMobile : WorkOrderLabourMobile
    {
        #region Properties

        /// <summary>
        /// Due intervention time
        /// </summary>
        public decimal DueInterventionTime { get; set; }

        /// <summary>
        /// Real intervention time
        /// </summary>
        public decimal RealInterventionTime { get; set; }
        #endregion
    }
}
