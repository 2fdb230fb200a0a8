using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Links a body to a work type; both references form one composite unique index, so each pair
    /// is kept once.
    /// </summary>
    public class BodyWorkTypeMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        [Unique(Name = "BodyWorkTypeUnique")]
        public string RefBody { get; set; } = string.Empty;

        [Unique(Name = "BodyWorkTypeUnique")]
        public string RefWorkType { get; set; } = string.Empty;
    }
}
