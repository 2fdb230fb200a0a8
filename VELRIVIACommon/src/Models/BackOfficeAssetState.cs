/*
 * Defines an asset state with a servicing flag, a name and body links kept as separate rows
 * because SQLite skips the list; each link's state id and generated key are left out of JSON.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetStateBody
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; }

        [JsonIgnore]
        public string AssetStateId { get; set; }
    }

    public class BackOfficeAssetState
    {
        [PrimaryKey]
        public string Id { get; set; }

        public bool Servicing { get; set; }

        public string Name { get; set; }

        [Ignore]
        public IList<BackOfficeAssetStateBody> Bodies { get; set; }
    }
}
