/*
 * Concrete form of the abstract user-per-work-order-line record, adding nothing.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class UserInWorkOrdersLine: UserInWorkOrdersLineAbstract
    {

    }
}
