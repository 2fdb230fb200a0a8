/*
 * Describes one meter on an asset with its decimal value and ascending and differential flags; the
 * key defaults to an empty string and the asset id is left out of JSON.
 */
using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetMeterMobile : IBackOfficeAssetReadable
    {
        public string Name { get; set; }

        public bool IsAscending { get; set; }

        public bool IsDifferential { get; set; }

        public string UnitId { get; set; }

        [JsonIgnore]
        public string AssetId { get; set; }

        public decimal Value { get; set; }

        [PrimaryKey]
        public string Id { get; set; } = string.Empty;
    }
}
