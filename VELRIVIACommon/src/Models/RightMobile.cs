/*
 * A right by Id, visible and not read-only by default.
 */
using System.Globalization;
using Newtonsoft.Json;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class RightMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = string.Empty;

        public bool ReadOnly { get; set; } = false;

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Invariant culture keeps the output the same in every locale.
        /// </summary>
        public override string ToString() 
            => string.Format(CultureInfo.InvariantCulture, "Id => {0}, Visible => {1}, ReadOnly => {2}", Id, Visible, ReadOnly);
    }
}
