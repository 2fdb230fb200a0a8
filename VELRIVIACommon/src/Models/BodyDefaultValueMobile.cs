/*
 * Links a value type and a referenced value to a body. Having the same Unique name on all three
 * columns makes sqlite-net build one composite index, so only the full triple must be unique.
 */
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BodyDefaultValueMobile
    {
        [Unique(Name = "BodyDefaultValueUnique")]
        public string ValueType { get; set; } = string.Empty;

        [Unique(Name = "BodyDefaultValueUnique")]
        public string RefBody { get; set; } = string.Empty;

        [Unique(Name = "BodyDefaultValueUnique")]
        public string RefValue { get; set; } = string.Empty;
    }
}
