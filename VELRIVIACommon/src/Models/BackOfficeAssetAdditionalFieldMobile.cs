/*
 * Holds one additional-field value for an asset, with a separate property for each value kind
 * beside the field type enum; the locally generated Id is left out of JSON, while the asset id is
 * serialized.
 */
using VELRIVIA.Common.Enums;
using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetAdditionalFieldMobile
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();
        
        public string AdditionalFieldId { get; set; }

        public string AssetId { get; set; }

        public AdditionalFieldType AdditionalFieldType { get; set; }

        public bool BoolValue { get; set; }

        public DateTime DateValue { get; set; }

        public DateTimeOffset DateTimeOffsetValue { get; set; }

        public decimal DecimalValue { get; set; }

        public int IntegerValue { get; set; }

        public string Name { get; set; }

        public string StringValue { get; set; }
    }
}
