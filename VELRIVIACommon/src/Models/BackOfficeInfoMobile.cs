using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Mirage BackOfficeInfo model
    /// </summary>
    public class BackOfficeInfoMobile
    {
        #region Properties
        /// <summary>
        /// Object identifier
        /// </summary>
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// BO database name
        /// </summary>
        public string BackOfficeDatabaseName { get; set; } = string.Empty;

        /// <summary>
        /// BO database type
        /// </summary>
        public string BackOfficeDatabaseType { get; set; } = string.Empty;

        /// <summary>
        /// BO database version
        /// </summary>
        public string BackOfficeDatabaseVersion { get; set; } = string.Empty;

        /// <summary>
        /// BO version
        /// </summary>
        public string BackOfficeVersion { get; set; } = string.Empty;
        #endregion
    }
}
