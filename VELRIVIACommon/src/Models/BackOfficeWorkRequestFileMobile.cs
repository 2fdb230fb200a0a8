/*
 * Downloaded file linked to a work request by an indexed reference that JSON omits.
 */
using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkRequestFileMobile : DownloadedFileMobileAbstract
    {
        [JsonIgnore]
        [Indexed]
        public string RefWReq { get; set; } = string.Empty;
    }
}
