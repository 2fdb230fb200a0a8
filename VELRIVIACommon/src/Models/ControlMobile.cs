/*
 * A named control tied to a state that can be marked required. The key defaults to a new GUID,
 * while Name and StateId start as null.
 */
using System;
using System.Globalization;
using SQLite;

namespace VELRIVIA.Common.Models
{
    public class ControlMobile
    {
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public string Name { get; set; }

        public bool IsRequired { get; set; }

        public string StateId { get; set; }

        /// <summary>
        /// Uses invariant culture so the text is the same in every locale; a null Name prints as
        /// empty.
        /// </summary>
        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "Name => {0}, IsRequired => {1}", Name, IsRequired);
    }
}
