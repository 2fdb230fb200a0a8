/*
 * Document rights, one of them tied to a body.
 */
using Newtonsoft.Json;
using SQLite;
using VELRIVIA.Common.Enums;

namespace VELRIVIA.Common.Models
{
    public class BodyRightDocumentMobile : RightDocumentMobile
    {
        public virtual string BodyId { get; set; } = string.Empty;
    }

    /// <summary>
    /// The document name and value are stored. The two codes are computed properties that SQLite
    /// and JSON both skip.
    /// </summary>
    public class RightDocumentMobile
    {
        [JsonIgnore]
        [Ignore]
        public virtual RightDocumentCode DocumentCode => RightDocumentCode.None;

        [JsonIgnore]
        [Ignore]
        public virtual RightDocumentTypes RightCode => RightDocumentTypes.None;

        public virtual string DocumentName { get; set; } = string.Empty;

        public virtual string Value { get; set; } = string.Empty;
    }
}
