/*
 * Links an asset family to a cause id, keyed by a locally generated id left out of JSON.
 */
using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetFamilyCause
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string AssetFamillyId { get; set; }

        public string CauseId { get; set; }
    }
}
