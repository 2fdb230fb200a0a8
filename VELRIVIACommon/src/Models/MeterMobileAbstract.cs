using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class for Meter. Contains mirage properties common to all application.
    /// </summary>
    /// 
    public abstract class MeterMobileAbstract
    {
        #region Properties

        /// <summary>
        /// Meter identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Last update date and time
        /// </summary>
        [Ignore]
        public virtual DateTimeOffset LastUpdate { get; set; }

        //unique meter for each asset
        /// <summary>
        /// Asset identifier
        /// </summary>
        [Unique(Name = "MeterAssetUnicity")]
        public string RefAsset { get; set; }

        /// <summary>
        /// Component identifier
        /// </summary>
        public string RefComponent { get; set; }

        /// <summary>
        /// Meter identifier
        /// </summary>
        [Unique(Name = "MeterAssetUnicity")]
        public string RefMeter { get; set; }

        /// <summary>
        /// Total value
        /// </summary>
        public decimal TotalValue { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public decimal Value { get; set; }

        /// <summary>
        /// If false, a stock decrease must be realized by the Bo at the interventiuon end.
        /// </summary>
        public bool IsAscending { get; set; } = true;

        /// <summary>
        /// True if its a differential meter (no Bo update at the intervention end)
        /// </summary>
        public bool IsDifferential { get; set; } = false;

        /// <summary>
        /// Label
        /// </summary>
        public string Label { get; set; } = string.Empty;

        /// <summary>
        /// Threshold of the last update
        /// </summary>
        public long? Threshold { get; set; }
        #endregion
    }
}
