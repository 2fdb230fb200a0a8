namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for WorkOrderFile. Contains mirage properties common to all application.
    /// </summary>
    public abstract class BackOfficeWorkOrderFileMobileAbstract : BaseWorkOrderFileMobileAbstract
    {
    }
}
