/*
 * A quick action shown on a screen in a given card slot. Its label, order, visibility and
 * read-only state can each be conditioned by a predicate and its arguments, both held as flat
 * strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SQLite;
using VELRIVIA.Common.Enums;

namespace VELRIVIA.Common.Models
{
    public class QuickActionMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// StringEnumConverter writes the enum by name in JSON, not by number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public AppQuickActionOrigin ActionOrigin { get; set; } = AppQuickActionOrigin.Default;

        /// <summary>
        /// -1 marks an order that hasn't been set.
        /// </summary>
        public int Order { get; set; } = -1;

        public bool Visible { get; set; } = true;

        public bool ReadOnly { get; set; } = false;

        [JsonConverter(typeof(StringEnumConverter))]
        public AppScreen Screen { get; set; } = AppScreen.Default;

        /// <summary>
        /// An empty string means no visibility predicate is set.
        /// </summary>
        public string VisiblePredicateFlat { get; set; } = string.Empty;

        public string VisibleArgumentsFlat { get; set; } = string.Empty;

        public string ReadOnlyPredicateFlat { get; set; } = string.Empty;

        public string ReadOnlyArgumentsFlat { get; set; } = string.Empty;
    }
}
