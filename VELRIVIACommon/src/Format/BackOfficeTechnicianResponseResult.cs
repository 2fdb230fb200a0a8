/*
 * Back-office result whose items are technician models with body entries.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeTechnicianResponseResult : BackOfficeResponseResult<BackOfficeTechnicianMobile<BackOfficeTechnicianBodyMobile>>
    {
    }
}
