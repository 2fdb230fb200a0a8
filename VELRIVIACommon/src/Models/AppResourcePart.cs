namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for application resource parts
	/// </summary>
	public abstract class AppResourcePart : ResourcePart
    {
        #region Properties

        /// <summary>
        /// Difference quantity
        /// </summary>
        public decimal DifferenceQuantity { get; set; }
        #endregion
    }
}
