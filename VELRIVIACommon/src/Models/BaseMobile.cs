/*
 * Keyed id and value pair, both defaulting to empty strings; ToString shows the value, or "--"
 * when it is null or empty.
 */
using VELRIVIA.Common.Interfaces;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BaseMobile : IBusinessEntity
    {
        public override string ToString() => !string.IsNullOrEmpty(Value) ? Value : "--";

        [PrimaryKey]
        public string Id { get; set; } = string.Empty;

        public string Value { get; set; } = string.Empty;
    }
}
