namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Application version of the recipients for work requests and  resurces
	/// </summary>
	public class AppWorkRequestResourceRecipientMobile : ResourceWorkRequestRecipientMobile
	{
	}
}
