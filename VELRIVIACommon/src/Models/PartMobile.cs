using SQLite;
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Abstract class. Contains mirage properties common to all applications.
    /// </summary>
    public abstract class PartMobile<TBody, TPartStock>
        where TBody : PartBodyMobile
        where TPartStock : BackOfficePartStockMobile
    {
        #region Properties

        /// <summary>
        /// Part code
        /// </summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Unit identifier
        /// </summary>
        public string UnitId { get; set; } = string.Empty;

        /// <summary>
        /// Identifier
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// List of bodies
        /// </summary>
        [Ignore]
        public IList<TBody> Bodies { get; set; } = new List<TBody>();

        /// <summary>
        /// List of part stocks
        /// </summary>
        [Ignore]
        public IList<TPartStock> PartStocks { get; set; } = new List<TPartStock>();
        #endregion
    }
}
