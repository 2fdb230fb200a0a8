using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
	/// <summary>
	/// Abstract class for Mirage download files
	/// </summary>
	public abstract class DownloadedFileMobileAbstract : FileMobileAbstract
    {
        #region Properties

        /// <summary>
        /// DownloadUrl
        /// </summary>
        [JsonProperty(PropertyName = "Url")]
        public string DownloadUrl { get; set; }

        /// <summary>
        /// Is downloaded flag
        /// </summary>
        [JsonIgnore]
        public bool IsDownloaded { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        #endregion
    }
}
