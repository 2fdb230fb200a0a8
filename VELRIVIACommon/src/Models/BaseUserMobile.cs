/*
 * User entity keyed by id, with first and last names; all three default to empty strings rather
 * than null.
 */
using VELRIVIA.Common.Interfaces;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BaseUserMobile : IBusinessEntity
    {
        public string FirstName { get; set; } = string.Empty;

        [PrimaryKey]
        public string Id { get; set; } = string.Empty;

        public string LastName { get; set; } = string.Empty;
    }
}
