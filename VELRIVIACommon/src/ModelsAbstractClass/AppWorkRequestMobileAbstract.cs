using SQLite;
using System;
using Newtonsoft.Json;

namespace VELRIVIA.Common.ModelsAbstractClass
{
    /// <summary>
    /// Work request kept in the local database and sent as JSON. Dates and recipients are [Ignore],
    /// so SQLite never stores them and they must be filled again after a read.
    /// </summary>
    public abstract class AppWorkRequestMobileAbstract<TRecipient> : BaseWorkRequestMobileAbstract<TRecipient>
    {
        [Ignore]
        public virtual DateTimeOffset DueStartDate { get; set; } 
        [Ignore]
        public virtual DateTimeOffset IncidentStartDate { get; set; }
        /// <summary>
        /// A new GUID is created for every instance, so an object built in code always has a key. A
        /// record read from the database or from JSON replaces it.
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string Code { get; set; }
        public string AssetId { get; set; }
        public string AssetCode { get; set; }
        public string Localisation { get; set; }
        public string StateLabel { get; set; }
        public string WorkOrderCode { get; set; }
        public string WorkOrderRefState { get; set; }
        public string CostCenterId { get; set; }
        public string ComponentId { get; set; }
        public string Description { get; set; } = string.Empty;
        /// <summary>
        /// Permet de récuperer le code du centre de cout original dans le cas où celui ci sera effacé (pour le groupe de travail).
        /// </summary>
        /// <value>
        /// Le code du centre de cout original.
        /// </value>
        [JsonIgnore]
        public string DefaultCostCenter { get; set; }
        /// <summary>
        /// Excluded from JSON, so this flag stays on the device and the back office never receives
        /// it.
        /// </summary>
        [JsonIgnore]
        public bool IsSended { get; set; }
    }
}
