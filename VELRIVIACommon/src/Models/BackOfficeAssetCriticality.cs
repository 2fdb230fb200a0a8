/*
 * Defines an asset criticality with code, name, priority id, integer color and body links; SQLite
 * skips the bodies list, so each link is a separate row whose generated key and criticality id
 * JSON leaves out.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetCriticalityBody
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; }

        [JsonIgnore]
        public string AssetCriticalityId { get; set; }
    }

    public class BackOfficeAssetCriticality
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string PriorityId { get; set; }

        public int Color { get; set; }

        [Ignore]
        public IList<BackOfficeAssetCriticalityBody> Bodies { get; set; }
    }
}
