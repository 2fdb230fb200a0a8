using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for Mirage files
    /// </summary>
    public abstract class FileMobileAbstract
    {
        #region Properties

        /// <summary>
        /// File name
        /// </summary>
        [JsonIgnore]
        public string FileName { get; set; } = string.Empty;

        /// <summary>
        /// File identifier
        /// </summary>
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();
        #endregion
    }
}
