using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Links a body to a technology; the shared Unique name makes both references one composite
    /// unique key.
    /// </summary>
    public class BodyTechnologyMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [Unique(Name = "BodyTechnologyUnique")]
        public string RefBody { get; set; } = string.Empty;

        [Unique(Name = "BodyTechnologyUnique")]
        public string RefTechnology { get; set; } = string.Empty;
    }
}
