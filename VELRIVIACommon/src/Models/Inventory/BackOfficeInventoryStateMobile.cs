/*
 * Links a state to a back-office inventory. Only RefState goes into JSON, since the key and
 * inventory reference are JsonIgnore.
 */
using System;
using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models.Inventory
{
    public class BackOfficeInventoryStateMobile
    {
        [PrimaryKey, JsonIgnore]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string RefState { get; set; } = string.Empty;

        /// <summary>
        /// Indexed so lookups by inventory stay fast.
        /// </summary>
        [Indexed, JsonIgnore]
        public string RefBackOfficeInventory { get; set; } = string.Empty;
    }
}
