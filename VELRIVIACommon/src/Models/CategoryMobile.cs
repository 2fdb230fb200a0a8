/*
 * Category type; it adds no members to BaseMobile.
 */
namespace VELRIVIA.Common.Models
{
    public class CategoryMobile : BaseMobile
    {
    }
}
