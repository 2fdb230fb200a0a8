/*
 * Defines an asset model with a name, a brand id and body links; SQLite skips the bodies list, so
 * each link is its own row tied to the model by an id that JSON leaves out.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetModelBody
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; }

        [JsonIgnore]
        public string AssetModelId { get; set; }
    }

    public class BackOfficeAssetModel
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Name { get; set; }

        public string BrandId { get; set; }

        [Ignore]
        public IList<BackOfficeAssetModelBody> Bodies { get; set; }
    }
}
