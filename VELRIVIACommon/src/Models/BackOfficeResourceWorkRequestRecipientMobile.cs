namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Recipient with real materials for backoffice
    /// </summary>
    public class BackOfficeResourceWorkRequestRecipientMobile : ResourceWorkRequestRecipientMobile
    {
    }
}
