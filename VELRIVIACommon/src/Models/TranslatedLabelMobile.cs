namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Id and value entry adding nothing, so ToString shows the value or "--".
    /// </summary>
    public class TranslatedLabelMobile : BaseMobile
    {
    }
}
