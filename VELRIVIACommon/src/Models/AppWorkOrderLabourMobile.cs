namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Application version for WorkOrderLabour class
    /// </summary>
    public class AppWorkOrderLabourMobile : WorkOrderLabourMobile
    {
        #region Properties

        /// <summary>
        /// Intervention time difference quantity
        /// </summary>
        public decimal InterventionTimeDifferenceQuantity { get; set; }
        #endregion
    }
}
