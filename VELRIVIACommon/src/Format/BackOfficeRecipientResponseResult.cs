/*
 * Back-office result whose items are recipient models with body entries.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeRecipientResponseResult : BackOfficeResponseResult<BackOfficeRecipientMobile<BackOfficeRecipientBodyMobile>>
    {
    }
}
