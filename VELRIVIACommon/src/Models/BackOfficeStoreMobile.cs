/*
 * Concrete backoffice store types; store body rows are unique per RefBody and StoreId.
 */
namespace VELRIVIA.Common.Models
{
    public class BackOfficeStoreBodyMobile : StoreBodyMobile
    {
    }

    public class BackOfficeStoreMobile<TBody> : StoreMobile<TBody>
        where TBody : BackOfficeStoreBodyMobile
    {
    }
}
