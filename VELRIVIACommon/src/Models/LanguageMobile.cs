/*
 * Language type; it adds no members to BaseMobile.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class LanguageMobile : BaseMobile
    {
    }
}
