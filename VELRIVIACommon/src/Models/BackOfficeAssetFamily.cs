/*
 * Defines an asset family with body links and effects; SQLite skips both lists, so each entry is
 * its own row, body links referring back through a family id that JSON leaves out.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetFamilyBody
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; }

        [JsonIgnore]
        public string AssetFamilyId { get; set; }
    }

    public class BackOfficeAssetFamily
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        [Ignore]
        public IList<BackOfficeAssetFamilyBody> Bodies { get; set; }

        [Ignore]
        public IList<BackOfficeAssetFamilyEffect> Effects { get; set; }
    }
}
