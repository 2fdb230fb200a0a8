/*
 * Back-office result whose items are inventory models with part entries.
 */
using VELRIVIA.Common.Models.Inventory;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeInventoryResponseResult : BackOfficeResponseResult<BackOfficeInventoryMobile<BackOfficeInventoryPartMobile>>
    {
    }
}
