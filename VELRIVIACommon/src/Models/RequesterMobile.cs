/*
 * A requester user with a phone number added.
 */
namespace VELRIVIA.Common.Models
{
    public class RequesterMobile : BaseUserMobile
    {
        public string Phone { get; set; }
    }
}
