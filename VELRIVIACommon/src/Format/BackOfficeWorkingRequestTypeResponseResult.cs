/*
 * Back-office result whose items are working request type models with body entries.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeWorkingRequestTypeResponseResult : BackOfficeResponseResult<BackOfficeWorkingRequestTypeMobile<BackOfficeWorkingRequestTypeBodyMobile>>
    {
    }
}
