using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Links a body to an operating status. The shared Unique name forms one composite index over
    /// both references, so each pair is stored at most once.
    /// </summary>
    public class BodyOperatingStatusMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [Unique(Name = "BodyOperatingStatusUnique")]
        public string RefBody { get; set; } = string.Empty;

        [Unique(Name = "BodyOperatingStatusUnique")]
        public string RefOperatingStatus { get; set; } = string.Empty;
    }
}
