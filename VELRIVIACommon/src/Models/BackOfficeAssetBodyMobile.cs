/*
 * Links an asset to a body id; the asset id and the locally generated key are left out of JSON.
 */
using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetBodyMobile
    {
        [JsonIgnore]
        public string AssetId { get; set; }

        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; }
    }
}
