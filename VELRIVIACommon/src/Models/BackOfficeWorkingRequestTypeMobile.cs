/*
 * Concrete backoffice working request type and body types; the constraint restricts TBody to the
 * backoffice body type.
 */
using VELRIVIA.Common.ModelsAbstractClass;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeWorkingRequestTypeBodyMobile : WorkingRequestTypeBodyMobile
    {
    }

    public class BackOfficeWorkingRequestTypeMobile<TBody> : WorkingRequestTypeMobile<TBody>
        where TBody : BackOfficeWorkingRequestTypeBodyMobile
    {
    }
}
