using System.Threading.Tasks;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for Task. Contains mirage properties common to all application.
	/// </summary>
	public abstract class TaskMobileAbstract : BaseMobile
    {
        #region Properties

        /// <summary>
        /// Task code
        /// </summary>
        public string Code { get; set; }

		/// <summary>
		/// Order of the Task
		/// </summary>
		public int Order { get; set; }

        /// <summary>
        /// Task state
        /// </summary>
        public int State { get; set; }
        #endregion
    }
}
