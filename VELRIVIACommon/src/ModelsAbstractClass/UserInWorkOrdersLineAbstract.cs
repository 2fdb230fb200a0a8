/*
 * Links a user to a work order; RefWO is indexed for lookup by work order.
 */
using VELRIVIA.Common.Interfaces;
using Newtonsoft.Json;
using SQLite;
using System;

namespace VELRIVIA.Common.ModelsAbstractClass
{
    public abstract class UserInWorkOrdersLineAbstract : IHasUser
    {

        /// <summary>
        /// Only RefUser goes into JSON; Id and RefWO stay local.
        /// </summary>
        [JsonIgnore]
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string RefUser { get; set; } = string.Empty;

        [JsonIgnore]
        [Indexed]
        public string RefWO { get; set; } = string.Empty;
    }
}
