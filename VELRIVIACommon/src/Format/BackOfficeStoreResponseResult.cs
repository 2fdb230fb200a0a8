/*
 * Back-office result whose items are store models with body entries.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeStoreResponseResult : BackOfficeResponseResult<BackOfficeStoreMobile<BackOfficeStoreBodyMobile>>
    {
    }
}
