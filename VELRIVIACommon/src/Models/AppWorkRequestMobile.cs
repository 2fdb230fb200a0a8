/*
 * Concrete app work request whose recipients and linked work orders must derive from the recipient
 * and back-office work order link types.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class AppWorkRequestMobile<TRecipient, TWorkOrder> : AppWorkRequestMobileAbstract<TRecipient, TWorkOrder>
        where TRecipient : AppWorkRequestResourceRecipientMobile
        where TWorkOrder : BackOfficeWorkRequestWorkOrder
    {
    }
}
