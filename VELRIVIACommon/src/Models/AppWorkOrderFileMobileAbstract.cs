namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for application WorkOrderFile. Contains mirage properties common to all application.
	/// </summary>
	public abstract class AppWorkOrderFileMobileAbstract : BaseWorkOrderFileMobileAbstract
	{
	}
}
