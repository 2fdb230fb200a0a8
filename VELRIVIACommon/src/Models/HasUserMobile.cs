/*
 * Minimal model holding only a user reference, to meet the user interface.
 */
using VELRIVIA.Common.Interfaces;

namespace VELRIVIA.Common.Models
{
    public class HasUserMobile : IHasUser
    {
        public string RefUser { get; set; }
    }
}
