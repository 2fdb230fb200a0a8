/*
 * A body with a display name and a principal flag.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BodyMobile
    {
        public bool Principal { get; set; }

        /// <summary>
        /// Defaults to empty rather than a GUID, so the caller must set it.
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;
    }
}
