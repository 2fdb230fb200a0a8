/*
 * Pairs a work request identifier with a recipient identifier.
 */
namespace VELRIVIA.Common.Models
{
    public class WorkRequestUpdateRecipientMobile
    {
        public string WorkRequestId { get; set; }
        public string RecipientId { get; set; }
    }
}
