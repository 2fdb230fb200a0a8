/*
 * A task response with a label, task type, order and value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class TaskResponseMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = string.Empty;

        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// Written to JSON as the enum name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public JobTaskType TaskType { get; set; }

        /// <summary>
        /// Defaults to -1 for an unset order, while Value defaults to 0.
        /// </summary>
        public int Order { get; set; } = -1;

        public int Value { get; set; } = 0;
    }
}
