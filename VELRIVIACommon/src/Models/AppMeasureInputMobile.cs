using VELRIVIA.Common.Interfaces;
using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Measure reading entered in the app; Id is local and kept out of JSON.
    /// </summary>
    public class AppMeasureInputMobile : IReadableInput
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();


        /// <summary>
        /// The default date means the input date has not been set. Not stored by SQLite; virtual
        /// so a subclass can map it.
        /// </summary>
        [Ignore]
        public virtual DateTimeOffset InputDate { get; set; }

        public string MeasureId { get; set; }

        public string MeasureName { get; set; }

        public decimal Value { get; set; }

    }
}
