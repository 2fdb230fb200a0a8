using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Links a body to a remedy; each instance gets a new GUID key.
    /// </summary>
    public class BodyRemedyMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; } = string.Empty;

        public string RemedyId { get; set; } = string.Empty;
    }
}
