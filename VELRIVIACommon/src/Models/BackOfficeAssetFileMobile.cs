/*
 * Downloaded file tied to an asset by an id that JSON omits.
 */
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeAssetFileMobile : DownloadedFileMobileAbstract
    {
        [JsonIgnore]
        public string AssetId { get; set; }
    }
}
