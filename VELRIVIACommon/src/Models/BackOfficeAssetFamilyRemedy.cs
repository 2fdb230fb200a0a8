/*
 * Links an asset family to a remedy id, keyed by a locally generated id left out of JSON.
 */
using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetFamilyRemedy
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string AssetFamillyId { get; set; }

        public string RemedyId { get; set; }
    }
}
