using SQLite;
using System;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class. Contains mirage properties common to all applications.
    /// </summary>
    public abstract class StoreBodyMobile
    {
        #region Properties

        /// <summary>
        /// Identifier - Local only
        /// </summary>
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Body identifier
        /// </summary>
        [Unique(Name = "UnicityStoreBody")]
        public string RefBody { get; set; } = string.Empty;

        /// <summary>
        /// Store identifier
        /// </summary>
        [JsonIgnore]
        [Unique(Name = "UnicityStoreBody")]
        public string StoreId { get; set; } = string.Empty;
        #endregion
    }
}
