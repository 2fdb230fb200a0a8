/*
 * Links a body to an effect. The Id defaults to a new GUID string, so each new instance has its
 * own key.
 */
using System;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class BodyEffectMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string BodyId { get; set; } = string.Empty;

        public string EffectId { get; set; } = string.Empty;
    }
}
