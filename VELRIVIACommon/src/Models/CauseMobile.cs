/*
 * Cause type; it adds no members to BaseMobile.
 */
namespace VELRIVIA.Common.Models
{
    public class CauseMobile : BaseMobile
    {
    }
}
