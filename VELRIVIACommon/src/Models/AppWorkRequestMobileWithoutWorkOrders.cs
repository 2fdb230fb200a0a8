/*
 * Makes the abstract work request model instantiable for a given recipient type, adding nothing.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class AppWorkRequestMobile<TRecipient> : AppWorkRequestMobileAbstract<TRecipient>
        where TRecipient : AppWorkRequestResourceRecipientMobile
    {
        public AppWorkRequestMobile()
        {

        }

    }
}
