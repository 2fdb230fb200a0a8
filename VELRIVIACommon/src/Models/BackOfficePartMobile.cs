/*
 * Concrete backoffice part, part body and part stock types that close the generic PartMobile.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class BackOfficePartBodyMobile : PartBodyMobile
    {
    }

    public class BackOfficePartStockMobile : PartStockMobile
    {
    }

    /// <summary>
    /// Bodies and PartStocks are marked Ignore, so they are not columns of the part's table.
    /// </summary>
    public class BackOfficePartMobile<TBody, TPartStock> : PartMobile<TBody, TPartStock>
        where TBody : BackOfficePartBodyMobile
        where TPartStock : BackOfficePartStockMobile
    {
    }
}
