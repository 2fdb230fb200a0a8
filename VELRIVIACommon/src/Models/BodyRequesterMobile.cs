using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Links a body to a requester; one composite unique index over both references stops a pair
    /// being stored twice.
    /// </summary>
    public class BodyRequesterMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [Unique(Name = "BodyRequesterUnique")]
        public string RefBody { get; set; } = string.Empty;

        [Unique(Name = "BodyRequesterUnique")]
        public string RefRequester { get; set; } = string.Empty;
    }
}
