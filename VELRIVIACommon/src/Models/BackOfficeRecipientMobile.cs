/*
 * Concrete backoffice recipient types; body rows are unique per RefBody and RefRecipient pair.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeRecipientBodyMobile : RecipientBodyMobile
    {
    }

    public class BackOfficeRecipientMobile<TBody> : RecipientMobile<TBody>
        where TBody : BackOfficeRecipientBodyMobile
    {
    }
}
