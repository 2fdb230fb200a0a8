/*
 * Sources from which a list custom field can take its values.
 */
namespace VELRIVIA.Common.Models
{
    public enum DataSourceTypeListCustomField
    {
        Asset,
        BackOffice,
        OperatingStatus,
        Requester,
        Priority,
        Technician,
        WorkType
    }
}
