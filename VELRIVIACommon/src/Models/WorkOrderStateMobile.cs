/*
 * A work order state mapped to a work state equivalence.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using VELRIVIA.Common.Enums;

namespace VELRIVIA.Common.Models
{
    public class WorkOrderStateMobile : WorkStateMobile
    {
        /// <summary>
        /// Written to JSON as the enum name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public WorkStateEquivalence WorkStateEquivalence { get; set; }
    }
}
