using VELRIVIA.Common.Enums;
using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Basic work order job task for the mirage model
    /// </summary>
    public abstract class BaseJobTask
    {
        #region Constructors

        #endregion

        #region Properties

        /// <summary>
        /// Identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// Duration
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Measure identifier
        /// </summary>
        public string MeasureId { get; set; }

        /// <summary>
        /// Measure value (unit of measure)
        /// </summary>
        public decimal? MeasureValue { get; set; }

        /// <summary>
        /// Meter identifier
        /// </summary>
        public string MeterId { get; set; }

        /// <summary>
        /// Meter value
        /// </summary>
        public long? MeterValue { get; set; }

        /// <summary>
        /// Choice value
        /// </summary>
        public int? ChoiceValue { get; set; }

        /// <summary>
        /// Comment
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// True if task is not feasible
        /// </summary>
        public bool NotFeasible { get; set; }

        /// <summary>
        /// WorkOrderJob ID
        /// </summary>
        [JsonIgnore]
        [Indexed]
        public string JobId { get; set; }

        /// <summary>
        /// Reading date and time
        /// </summary>
        [Ignore]
        public virtual DateTimeOffset? ReadingDateTime { get; set; }
        #endregion
    }
}
