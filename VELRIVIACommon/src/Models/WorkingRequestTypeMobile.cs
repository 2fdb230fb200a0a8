/*
 * Request types and the bodies they apply to.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using SQLite;

namespace VELRIVIA.Common.Models
{
    /// <summary>
    /// Link row between a request type and a body. Only RefBody goes into JSON, since Id and
    /// RefWorkingRequestType are JsonIgnore.
    /// </summary>
    public abstract class WorkingRequestTypeBodyMobile
    {
        [PrimaryKey]
        [JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// Sharing this Unique name with RefBody makes a composite index, so a type-body pair is
        /// stored once.
        /// </summary>
        [Unique(Name = "UnicityWorkingRequestTypeBody")]
        [JsonIgnore]
        public string RefWorkingRequestType { get; set; } = string.Empty;

        [Unique(Name = "UnicityWorkingRequestTypeBody")]
        public string RefBody { get; set; } = string.Empty;
    }

    /// <summary>
    /// A request type with its list of bodies.
    /// </summary>
    public abstract class WorkingRequestTypeMobile<TBody>
        where TBody : WorkingRequestTypeBodyMobile
    {
        [PrimaryKey]
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Ignored by SQLite, so body links are stored as separate rows.
        /// </summary>
        [Ignore]
        public IList<TBody> Bodies { get; set; } = new List<TBody>();
    }
}
