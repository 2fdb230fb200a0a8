/*
 * Concrete backoffice technician types; body rows are unique per RefBody and RefTechnician.
 */
namespace VELRIVIA.Common.Models
{
    public class BackOfficeTechnicianBodyMobile : TechnicianBodyMobile
    {
    }

    public class BackOfficeTechnicianMobile<TBody> : TechnicianMobile<TBody>
        where TBody : BackOfficeTechnicianBodyMobile
    {
    }
}
