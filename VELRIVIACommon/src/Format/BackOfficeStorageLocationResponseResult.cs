/*
 * Back-office result whose items are storage location models.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeStorageLocationResponseResult : BackOfficeResponseResult<BackOfficeStorageLocationMobile>
    {
    }
}
