/*
 * Back-office result whose items are part models with body and stock entries.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficePartResponseResult : BackOfficeResponseResult<BackOfficePartMobile<BackOfficePartBodyMobile, BackOfficePartStockMobile>>
    {
    }
}
