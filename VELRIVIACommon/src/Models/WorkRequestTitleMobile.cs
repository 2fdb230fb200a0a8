/*
 * Work request title; it adds no members to BaseMobile.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class WorkRequestTitleMobile : BaseMobile
    {
    }
}
