namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for backoffice resource parts
    /// </summary>
    public abstract class BackOfficeResourcePart : ResourcePart
    {
        #region Properties

        /// <summary>
        /// Due quantity
        /// </summary>
        public decimal DueQuantity { get; set; }

        /// <summary>
        /// Real quantity
        /// </summary>
        public decimal RealQuantity { get; set; }
        #endregion
    }
}
