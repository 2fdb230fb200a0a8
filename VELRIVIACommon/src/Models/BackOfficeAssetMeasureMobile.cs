/*
 * Describes one measure on an asset, indexed by measure and body ids for lookup; the primary key
 * defaults to an empty string and the asset id is left out of JSON.
 */
using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetMeasureMobile : IBackOfficeAssetReadable
    {
        [Indexed]
        public string MeasureId { get; set; }

        [Indexed]
        public string BodyId { get; set; }

        public string Name { get; set; }

        public string UnitId { get; set; }

        [JsonIgnore]
        public string AssetId { get; set; }

        [PrimaryKey]
        public string Id { get; set; } = string.Empty;
    }
}
