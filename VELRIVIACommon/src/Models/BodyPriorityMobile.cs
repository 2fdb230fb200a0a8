using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Links a body to a priority; the two references share one composite unique index, so a pair
    /// can't be duplicated.
    /// </summary>
    public class BodyPriorityMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [Unique(Name = "BodyPriorityUnique")]
        public string RefBody { get; set; } = string.Empty;

        [Unique(Name = "BodyPriorityUnique")]
        public string RefPriority { get; set; } = string.Empty;
    }
}
