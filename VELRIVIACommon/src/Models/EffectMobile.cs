using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Effect adds no members beyond those of BaseMobile.
    /// </summary>
    public class EffectMobile : BaseMobile
    {
    }
}
