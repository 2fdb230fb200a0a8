/*
 * Defines a brand with body links; SQLite skips the bodies list, so each link is its own row tied
 * to the brand by an id that JSON leaves out.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetBrandBody
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; }

        [JsonIgnore]
        public string AssetBrandId { get; set; }
    }

    public class BackOfficeAssetBrand
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Name { get; set; }

        [Ignore]
        public IList<BackOfficeAssetBrandBody> Bodies { get; set; }
    }
}
