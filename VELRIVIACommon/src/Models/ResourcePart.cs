using SQLite;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Base class for all resource parts
    /// </summary>
    public abstract class ResourcePart
    {
        #region Properties

        /// <summary>
        /// Achieved
        /// </summary>
        public bool Achieved { get; set; }

        /// <summary>
        /// Part code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// Part identifier
        /// </summary>
        public string PartId { get; set; }

        /// <summary>
        /// Store identifier
        /// </summary>
        public string StoreId { get; set; }

        /// <summary>
        /// Unit identifier
        /// </summary>
        public string UnitId { get; set; }
        #endregion
    }
}
