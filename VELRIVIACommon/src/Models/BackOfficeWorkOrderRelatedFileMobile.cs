/*
 * Work order file with a related-file kind, written to JSON as its enum name and defaulting to
 * None.
 */
using VELRIVIA.Common.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkOrderRelatedFileMobile : BackOfficeWorkOrderFileMobileAbstract
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public WorkOrderRelatedFileType FileType { get; set; } = WorkOrderRelatedFileType.None;
    }
}
